// Stand-in for the print-quality settings module's interface enums that the colour-settings
// events carry.
namespace Ixvera.IFace.Printqualitysettings
{
    public enum RenderingIntent { Perceptual, Saturation, Colorimetric }

    public enum OverruleEmbeddedProfileIntent { No, Yes }

    public enum ForceBlackOverprint { Off, On }

    public enum ImageMoireReduction { Off, On }

    public enum BlackpointCompensation { Off, On }
}
