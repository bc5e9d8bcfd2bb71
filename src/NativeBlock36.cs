/*
 * Opaque native value type; StructLayout Size pads it to 36 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass, UnsafeValueType]
internal struct NativeBlock36
{
    private long data;
}
