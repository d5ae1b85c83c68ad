/*
 * CAD publish layer options with fixed values 0 to 2, ranging from no layers to every layer
 * including OFF and FROZEN ones.
 */
using System.ComponentModel;

namespace Contracts.Data
{
    public enum CADPublishLayerSetting
    {
        [Description("Don't use layers")]
        DoNotUseLayers = 0,
        [Description("Use all layers with visible entities")]
        UseLayersWithVisibleEntities = 1,
        [Description("Use all layers with entities, including OFF and FROZEN layers")]
        UseOffAndFrozenLayers = 2
    }
}
