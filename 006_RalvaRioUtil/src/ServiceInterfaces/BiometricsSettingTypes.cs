/*
 * The user's biometrics choice; NotSet is the zero member, and the four other extra names alias
 * Enabled or Disabled.
 */
namespace RalvaRio.Util.ServiceInterfaces
{
    public enum BiometricsSettingTypes
    {
        NotSet,
        Enabled,
        Disabled,
        UseBiometrics = Enabled,
        Used = Enabled,
        NotUsed = Disabled,
        NoBiometrics = Disabled
    }
}
