/*
 * Runs the plugin's startup in Awake: logging, configuration, reserving a proc type, then
 * installing hooks.
 */
using BepInEx;
using System.Security.Permissions;
using System.Security;
using R2API;
using BepInEx.Configuration;
using RoR2;
using MonoDetour;
using MonoDetour.HookGen;

#pragma warning disable CS0618 // ror2 threw security errors

[assembly: SecurityPermission(SecurityAction.RequestMinimum, SkipVerification = true)]
[assembly: HG.Reflection.SearchableAttribute.OptIn]

namespace DamageSourceForEquipment
{
    [BepInPlugin("Galvirex.DamageSourceForEquipment", "DamageSourceForEquipment", "2.0.2")]
    public partial class Plugin : BaseUnityPlugin
    {
        public void Awake()
        {
            // Logging comes first so the later steps can report errors through Log.
            Log.Init(Logger);
            ConfigOptions.BindConfigOptions(Config);
            // The reserved proc type is stored in Main.AddEquipmentDamageSource before any hook is
            // installed.
            Main.AddEquipmentDamageSource = ProcTypeAPI.ReserveProcType();
            // Hook initializers in this assembly run last, so any that read the config or the
            // reserved proc type find them already set.
            MonoDetourManager.InvokeHookInitializers(typeof(Plugin).Assembly);
        }
    }
}

#pragma warning restore CS0618 // Type or member is obsolete
