/*
 * Opaque native value type; StructLayout Size pads it to 49 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 49), NativeCppClass, UnsafeValueType]
internal struct NativeBlock49
{
    private long data;
}
