/*
 * Six device import types, Nerp through Mobo, valued 0 to 5.
 */
namespace Common.Enum
{
    public enum DeviceImportType
    {
        Nerp,
        SepSyrebex,
        SepFazzoletto,
        Ferd,
        Qiwo,
        Mobo
    }
}
