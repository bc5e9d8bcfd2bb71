/*
 * Opaque native value type; StructLayout Size pads it to 41 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 41), NativeCppClass, UnsafeValueType]
internal struct NativeBlock41
{
    private long data;
}
