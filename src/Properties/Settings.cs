/*
 * Holds the plug-in's user-scoped settings on ApplicationSettingsBase. Each property reads and
 * writes the base indexer under its own name and yields its DefaultSettingValue until a value is
 * assigned. One synchronized instance, Default, is shared by callers, and its Save writes every
 * property back before persisting.
 */
using System.Configuration;

namespace Memento.OLW.Properties
{
    /// <summary>
    /// 用户设置：插件的选项与最近一次生成的代码，Save 后下次启动读回
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its indexer can be used from several threads; the
        /// cast is needed because it returns SettingsBase.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 保存前把每个值重新赋一次：Mono 把未赋过值的设置存成空
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in this.Properties)
            {
                // Reading loads the stored or default value, and writing it back marks the
                // property as assigned, so Save covers every property and not only the changed
                // ones.
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        /// <summary>
        /// 编程语言在列表中的序号
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Language
        {
            // The cast relies on the default string being converted to the declared type, so "0"
            // arrives as the int 0; any other stored type would throw here.
            get { return (int)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Collapse
        {
            get { return (bool)this["Collapse"]; }
            set { this["Collapse"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("View Code")]
        public string Title
        {
            get { return (string)this["Title"]; }
            set { this["Title"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowLineNum
        {
            get { return (bool)this["ShowLineNum"]; }
            set { this["ShowLineNum"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UseTAB
        {
            get { return (bool)this["UseTAB"]; }
            set { this["UseTAB"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("4")]
        public int TAB_Width
        {
            // No range is enforced, so zero or a negative width is stored as given.
            get { return (int)this["TAB_Width"]; }
            set { this["TAB_Width"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool WordWrap
        {
            get { return (bool)this["WordWrap"]; }
            set { this["WordWrap"] = value; }
        }

        /// <summary>
        /// 行号的 CSS 颜色
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("#008080")]
        public string LineNumberColor
        {
            get { return (string)this["LineNumberColor"]; }
            set { this["LineNumberColor"] = value; }
        }

        /// <summary>
        /// FormatCode 生成的 HTML
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PreviewContent
        {
            get { return (string)this["PreviewContent"]; }
            set { this["PreviewContent"] = value; }
        }

        /// <summary>
        /// 交给 Open Live Writer 插入的 HTML
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PostBlogContent
        {
            // CreateContent reads this after an OK result; it carries over to the next start only
            // once Save has run.
            get { return (string)this["PostBlogContent"]; }
            set { this["PostBlogContent"] = value; }
        }
    }
}
