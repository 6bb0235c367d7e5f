/*
 * EOpRet has only RET_OK; EGamePlatfrom and EChangeAiStateType declare no members, so their values
 * come from casts or default.
 */
namespace MMO.Common
{
    public enum EOpRet
    {
        RET_OK,
    }

    public enum EItemType : byte
    {
        Drop,
    }

    public enum EGamePlatfrom : byte
    {
    }

    public enum EUpgradeType : byte
    {
        HEALTH,
        DAMAGE,
        VELOCITY,
        RELOAD_SPEED,
    }

    public enum EChangeAiStateType : byte
    {
    }

    public enum EPickupDailyResult : byte
    {
        Ok,
        TooEarly,
    }
}
