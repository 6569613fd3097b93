/*
 * Standard COM result codes; the long base type holds 0x8007... values that exceed int's range.
 */
namespace MbnConnection
{
    internal enum HRESULT : long
    {
        S_OK = 0x00000000L,
        S_FALSE = 0x00000001L,
        E_INVALIDARG = 0x80070057L,
        E_OUTOFMEMORY = 0x8007000EL
    }
}
