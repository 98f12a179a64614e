/*
 * Converts between MenuEnum and integer codes: GetValue scans the defined values and returns -1
 * when none match, while GetEnum casts any integer without checking that it is defined.
 */
using System;
using SyviRia.Lib.Xamarin.Localization;

namespace SyviRia.Educonnect.Model.Enums
{
    public static class MenuEnumValues
    {
        public static int GetValue(MenuEnum menuEnum)
        {
            int codigoGetValue = -1;
            foreach (int codigo in Enum.GetValues(typeof(MenuEnum)))
            {
                if (codigo == (int)menuEnum)
                {
                    codigoGetValue = codigo;
                    break;
                }
            }
            return codigoGetValue;
        }

        public static MenuEnum GetEnum(int idMenu)            
        {
            return (MenuEnum)Enum.ToObject(typeof(MenuEnum), idMenu);
        }
    }
}
