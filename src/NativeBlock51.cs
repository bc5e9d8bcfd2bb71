/*
 * Opaque native value type; StructLayout Size pads it to 51 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 51), NativeCppClass, UnsafeValueType]
internal struct NativeBlock51
{
    private long data;
}
