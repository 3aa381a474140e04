/*
 * Door, gate, lock and security icon names take values 0 to 10, so icLocksOff is 6 and
 * icSecurityOn is 9.
 */
namespace WelvoLio
{
    public enum IconsDoorAccess
    {
        icDoorClosed,
        icDoorOpen,
        icGarageClosed,
        icGarageOpen,
        icGateClosed,
        icGateOpen,
        icLocksOff,
        icLocksOn,
        icSecurityOff,
        icSecurityOn,
        icPoliceRegular
    }
}
