/*
 * Opaque native value type; StructLayout Size pads it to 44 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass, UnsafeValueType]
internal struct NativeBlock44
{
    private long data;
}
