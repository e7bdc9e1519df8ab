/*
 * The values are distinct powers of two, so combining them with OR loses nothing: PageLayout |
 * AddAnnot = 1 | 4 = 5.
 */
namespace Acrobat
{
    public enum AllowedPermissions
    {
        kAllowedPermNone = 0,
        kAllowedPermPageLayout = 1,
        kAllowedPermFillFormField = 2,
        kAllowedPermAddAnnot = 4,
        kAllowedPermEdit = 8
    }
}
