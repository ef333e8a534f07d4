/*
 * Declares two enums with explicit numbers; DbUpdateTypeEnum starts at 1, so its default 0 names
 * no member.
 */
namespace ClientManager
{
    public enum ScreenChangeEnums
    {
        ClientInformation = 0
    };
}

namespace ClientManager.Enums
{
    public enum DbUpdateTypeEnum
    {
        Table = 1,
        View = 2,
        StoredProceedure = 3
    }
}
