/*
 * Lists a view's text slots. Each slot carries an attribute that names a key in the general string
 * resources. This namespace supplies both the attribute and the StringsKeys keys.
 */
using WelmeBex.Resources.General;

namespace PidSelection
{
    enum TextSlot
    {
        /// <summary>
        /// The attribute, not the slot's name, sets its key, so Title maps to NOT_VALID_RULE.
        /// </summary>
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NOT_VALID_RULE)]
        Title,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NOT_DEFINED)]
        Subtitle,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NO_LOGIN)]
        Body,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NO_RULE)]
        Footer,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.NO_RULES)]
        Caption,
        [GeneralResourcefulDescriptionAttribute(StringsKeys.RULE_IGNORED)]
        Tooltip
    }
}
