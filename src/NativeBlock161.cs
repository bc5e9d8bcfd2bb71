/*
 * Opaque native value type; StructLayout Size pads it to 161 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 161), NativeCppClass, UnsafeValueType]
internal struct NativeBlock161
{
    private long data;
}
