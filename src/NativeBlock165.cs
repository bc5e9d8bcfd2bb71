/*
 * Opaque native value type; StructLayout Size pads it to 165 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 165), NativeCppClass, UnsafeValueType]
internal struct NativeBlock165
{
    private long data;
}
