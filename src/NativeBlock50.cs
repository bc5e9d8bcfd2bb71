/*
 * Opaque native value type; StructLayout Size pads it to 50 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 50), NativeCppClass, UnsafeValueType]
internal struct NativeBlock50
{
    private long data;
}
