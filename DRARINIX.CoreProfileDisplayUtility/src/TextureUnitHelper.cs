/*
 * Assigns texture units to usage kinds. TextureUnitAllocation is a process-wide static map shared
 * by every caller. SetTextureUsage and GetNextTextureUnit add to it and GetTextureUsage reads it,
 * while GetTextureUnit and GetTextureUnitLoc return fixed units that ignore the map.
 */
using OpenTK.Graphics.OpenGL;
using System.Collections.Generic;
using System.Linq;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public static class TextureUnitHelper
    {
        public static Dictionary<TextureUsageType,TextureUnit> TextureUnitAllocation=new Dictionary<TextureUsageType,TextureUnit>();

        public static bool SetTextureUsage(TextureUsageType UsageType,TextureUnit TextureUnitType)
        {
            // First registration wins. A second call for the same usage leaves the unit unchanged
            // and returns false.
            if (!TextureUnitAllocation.ContainsKey(UsageType))
            {
                TextureUnitAllocation.Add(UsageType, TextureUnitType);
                return true;
            }
            return false;
        }

        public static bool GetTextureUsage(TextureUsageType UsageType, ref TextureUnit textureUnit)
        {
            // On a miss, textureUnit keeps the caller's value.
            if (TextureUnitAllocation.ContainsKey(UsageType))
            {                
                textureUnit = TextureUnitAllocation[UsageType];
                return true;
            }
            return false;
        }

        public static TextureUnit GetTextureUnit(TextureUsageType UsageType)
        {
            switch (UsageType)
            {
                // INSTANCEPROP and TEXTURE_0 both map to Texture0, as does any other usage except
                // PICKING.
                case TextureUsageType.INSTANCEPROP:
                    return TextureUnit.Texture0;
                case TextureUsageType.PICKING:
                    return TextureUnit.Texture1;
                case TextureUsageType.TEXTURE_0:
                    return TextureUnit.Texture0;
                default:
                    return TextureUnit.Texture0;
            }
        }

        public static TextureUnit GetNextTextureUnit(TextureUsageType UsageType)
        {
            if (!TextureUnitAllocation.ContainsKey(UsageType))
            {
                TextureUnit currMaxTextureUnit;
                // The first allocation always takes Texture0.
                if (TextureUnitAllocation.Count == 0)
                {
                    currMaxTextureUnit = TextureUnit.Texture0;
                    TextureUnitAllocation.Add(UsageType, currMaxTextureUnit);
                    return currMaxTextureUnit;
                }

                // The new unit is one above the highest unit already allocated. With Texture0 and
                // Texture3 held, the next usage gets Texture4, and units 1 and 2 stay unallocated.
                currMaxTextureUnit = (TextureUnit)(TextureUnitAllocation.Values.Max()+1);
                TextureUnitAllocation.Add(UsageType, currMaxTextureUnit);
                return currMaxTextureUnit;               
            }
            return TextureUnitAllocation[UsageType];
        }

        public static int GetTextureUnitLoc(TextureUsageType UsageType)
        {
            switch (UsageType)
            {
                case TextureUsageType.INSTANCEPROP:
                    return 0;
                case TextureUsageType.PICKING:
                    return 1;
                case TextureUsageType.TEXTURE_0:
                    return 0;
                default:
                    return 0;
            }
        }
        public static int GetTextureUnitLocation(TextureUnit textureUnit)
        {       
            int offset = ((int)TextureUnit.Texture0);
            // Converts the enum to a zero-based unit index, the value a sampler uniform takes; for
            // example, Texture3 gives 3.
            return (int)(textureUnit - offset);
        }
    }
}
