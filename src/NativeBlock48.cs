/*
 * Opaque native value type; StructLayout Size pads it to 48 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass, UnsafeValueType]
internal struct NativeBlock48
{
    private long data;
}
