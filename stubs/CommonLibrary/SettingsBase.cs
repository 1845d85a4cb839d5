// Stand-in for the maker's shared library (CommonLibrary), which no registry serves; written from
// its callers. SettingsBase keeps every public property of the derived settings class under a
// registry key.
using System;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;

namespace CommonLibrary
{
    public class SettingsBase
    {
        /// <summary>The key the settings are read from and saved under; set before Create().</summary>
        public RegistryKey registryKey;

        /// <summary>
        /// Sets each public property from the registry value of its name, or else from its
        /// [DefaultValue].
        /// </summary>
        public void Create()
        {
            foreach (PropertyInfo p in Properties())
            {
                object value = registryKey == null ? null : registryKey.GetValue(p.Name);
                try
                {
                    if (value != null)
                    {
                        p.SetValue(this, Convert.ChangeType(value, p.PropertyType), null);
                        continue;
                    }
                }
                catch (FormatException) { }
                DefaultValueAttribute def = (DefaultValueAttribute)Attribute.GetCustomAttribute(p, typeof(DefaultValueAttribute));
                if (def != null)
                    p.SetValue(this, def.Value, null);
            }
        }

        /// <summary>Writes every public property back under registryKey.</summary>
        public void Save()
        {
            foreach (PropertyInfo p in Properties())
            {
                object value = p.GetValue(this, null);
                registryKey.SetValue(p.Name, value == null ? "" : value.ToString());
            }
            registryKey.Flush();
        }

        private PropertyInfo[] Properties()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }
    }
}
