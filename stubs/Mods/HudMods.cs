// Stand-ins for the other mods whose HUD parts and survivors the plug-ins name (RobDriver,
// LeeHyperrealMod, HUDdleUP): the types only, components where the game has them as such.
// Not the real mods.
using UnityEngine;

namespace RobDriver.Modules
{
    public class DriverWeaponDef : Object { }
}

namespace RobDriver.Modules.Components
{
    /// <summary>On the Driver survivor's body.</summary>
    public class DriverController : MonoBehaviour { }
}

namespace RobDriver.Modules.Components.UI
{
    public class WeaponIcon : MonoBehaviour { }
}

namespace RobDriver.Modules.Misc
{
    public static class DriverHooks { }
}

namespace LeeHyperrealMod.Content.Controllers
{
    public class LeeHyperrealUIController : MonoBehaviour { }
}

namespace HUDdleUP.Bandit
{
    public class BanditComboPanel : MonoBehaviour { }
}

namespace HUDdleUP.Loot
{
    public class DronePanel : MonoBehaviour { }

    public class LootPanel : MonoBehaviour { }
}

namespace HUDdleUP.Multiplayer
{
    public class ConnectionPanel : MonoBehaviour { }
}

namespace HUDdleUP.Railgunner
{
    public class RailgunnerAccuracyPanel : MonoBehaviour { }
}
