using System;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// 翻訳文言を返すプロパティの目印
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class TranslationPropertyAttribute : Attribute
    {
    }
}
