// Alarm choices of ValvoTo (which reminders the main form shows), as Alarms.settings lists them.
using System.Configuration;
using System.Runtime.CompilerServices;

namespace ValvoTo.Properties
{
    internal sealed partial class Alarms : ApplicationSettingsBase
    {
        public static Alarms Default { get; } = (Alarms)Synchronized(new Alarms());

        private T Get<T>([CallerMemberName] string name = null) => (T)this[name];

        private void Set(object value, [CallerMemberName] string name = null) => this[name] = value;

        // Mono's store writes every loaded value on Save, those still at their default as empty
        // text; handing it the default text keeps such values at their default on the next run.
        public override void Save()
        {
            foreach (SettingsPropertyValue v in PropertyValues)
                if (v.Property.DefaultValue is string d && v.PropertyValue != null && v.UsingDefaultValue) v.SerializedValue = d;
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BirthDays { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("7")]
        public int ChequeDay { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Debtors { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("30")]
        public int DebtorsDay { get => Get<int>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool LastSale { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool LastSaleForCurrentCash { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PayCheques { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Personnel { get => Get<bool>(); set => Set(value); }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ReturnCheques { get => Get<bool>(); set => Set(value); }
    }
}
