// Fixed message texts and labels of ValvoTo (application scope), as MyStrings.settings lists them.
using System.Configuration;
using System.Runtime.CompilerServices;

namespace ValvoTo.Properties
{
    internal sealed partial class MyStrings : ApplicationSettingsBase
    {
        public static MyStrings Default { get; } = (MyStrings)Synchronized(new MyStrings());

        private string Get([CallerMemberName] string name = null) => (string)this[name];

        [ApplicationScopedSetting, DefaultSettingValue("بستانکار")]
        public string Creditor => Get();

        [ApplicationScopedSetting, DefaultSettingValue("بدهکار")]
        public string Debtor => Get();

        [ApplicationScopedSetting, DefaultSettingValue("حذف به دلیل نامعلومی انجام نشد")]
        public string DeleteStopUnknownReason => Get();

        [ApplicationScopedSetting, DefaultSettingValue("حذف با موفقیت انجام شد")]
        public string DeleteSuccessFull => Get();

        [ApplicationScopedSetting, DefaultSettingValue("زن")]
        public string Fmale => Get();

        [ApplicationScopedSetting, DefaultSettingValue("کالا انتخاب نشده است")]
        public string GoodIsNull => Get();

        [ApplicationScopedSetting, DefaultSettingValue("کالا یافت نشد")]
        public string GoodNotFound => Get();

        [ApplicationScopedSetting, DefaultSettingValue("عدد وارد شده بیش از حد بزرگ است")]
        public string InputNumberIsTooLarg => Get();

        [ApplicationScopedSetting, DefaultSettingValue("حقوقی")]
        public string Legalperson => Get();

        [ApplicationScopedSetting, DefaultSettingValue("مرد")]
        public string Male => Get();

        [ApplicationScopedSetting, DefaultSettingValue("کلمه عبور و تکرار آن یکسان نیستند")]
        public string PasswordNotMatch => Get();

        [ApplicationScopedSetting, DefaultSettingValue("حقیقی")]
        public string Person => Get();

        [ApplicationScopedSetting, DefaultSettingValue("لطفا مقادیر خواسته شده را وارد نمایید")]
        public string PleaseFillTextBox => Get();

        [ApplicationScopedSetting, DefaultSettingValue("لطفا کالا را انتخاب نمایید")]
        public string PleaseSelectGood => Get();

        [ApplicationScopedSetting, DefaultSettingValue("لطفا کاربر یا گروه کالا را انتخاب نمایید")]
        public string PleaseSelectUserOrGoodGroup => Get();

        [ApplicationScopedSetting, DefaultSettingValue("چاپ ارسال شد")]
        public string PrintSent => Get();

        [ApplicationScopedSetting, DefaultSettingValue("آیا مایل به ذخیره تغییرات هستید؟")]
        public string SaveChange => Get();

        [ApplicationScopedSetting, DefaultSettingValue("آیا مایل به ذخیره سند هستید؟")]
        public string SaveDoc => Get();

        [ApplicationScopedSetting, DefaultSettingValue("ذخیره سند به دلیل نامعلومی انجام نشد")]
        public string SaveDocStopUnknownReason => Get();

        [ApplicationScopedSetting, DefaultSettingValue("ذخیره به دلیل نامعلومی انجام نشد")]
        public string SaveStopUnknownReason => Get();

        [ApplicationScopedSetting, DefaultSettingValue("ذخیره با موفقیت انجام شد")]
        public string SaveSuccessFull => Get();

        [ApplicationScopedSetting, DefaultSettingValue("تسویه")]
        public string Settle => Get();

        [ApplicationScopedSetting, DefaultSettingValue("کاربر یا گروه کالا انتخاب نشده است")]
        public string UserAndGoodGroupIsNull => Get();

        [ApplicationScopedSetting, DefaultSettingValue("مقادیر خالی")]
        public string ValuesIsNull => Get();
    }
}
