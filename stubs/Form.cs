// Stand-in for the ABP framework: the form attributes, and the abp-dynamic-form tag helper that renders a
// form for a model: one labelled input a property, honouring these attributes, [HiddenInput] and the
// localized [Display] name.
using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

/// <summary>
/// This stub has only Default and Small. ABP's AbpFormControlSize also has Medium and Large.
/// </summary>
public enum AbpFormControlSize
{
    Default,
    Small
}

[AttributeUsage(AttributeTargets.Property)]
public class TextAreaAttribute : Attribute
{
    public int Rows { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size { get; } = size;
}

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute : Attribute
{
}

[HtmlTargetElement("abp-dynamic-form")]
public class AbpDynamicFormTagHelper(IHtmlGenerator generator) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [ViewContext, HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "form";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("method", "post");
        output.Content.AppendHtml(generator.GenerateAntiforgery(ViewContext));
        foreach (var property in Model.ModelExplorer.Properties)
        {
            output.Content.AppendHtml(Field(property, $"{Model.Name}.{property.Metadata.PropertyName}"));
        }
        output.Content.AppendHtml(await output.GetChildContentAsync());
    }

    private static TagBuilder Field(ModelExplorer property, string name)
    {
        var info = property.Metadata.ContainerType.GetProperty(property.Metadata.PropertyName);
        var textArea = info.GetCustomAttribute<TextAreaAttribute>();
        var value = Convert.ToString(property.Model, CultureInfo.InvariantCulture);
        var input = new TagBuilder(textArea == null ? "input" : "textarea");
        input.GenerateId(name, "_");
        input.Attributes["name"] = name;
        if (textArea != null)
        {
            input.Attributes["rows"] = textArea.Rows.ToString(CultureInfo.InvariantCulture);
            input.InnerHtml.Append(value);
        }
        else
        {
            var numeric = Type.GetTypeCode(property.Metadata.UnderlyingOrModelType) is >= TypeCode.SByte and <= TypeCode.Decimal;
            input.TagRenderMode = TagRenderMode.SelfClosing;
            input.Attributes["type"] = numeric ? "number" : "text";
            input.Attributes["value"] = value;
            if (numeric)
            {
                input.Attributes["step"] = "any";
            }
        }
        if (info.IsDefined(typeof(HiddenInputAttribute)))
        {
            input.Attributes["type"] = "hidden";
            return input;
        }
        input.AddCssClass(info.GetCustomAttribute<FormControlSizeAttribute>()?.Size == AbpFormControlSize.Small ? "form-control form-control-sm" : "form-control");
        if (info.IsDefined(typeof(ReadOnlyInputAttribute)))
        {
            input.Attributes["readonly"] = "readonly";
        }
        var label = new TagBuilder("label");
        label.Attributes["for"] = input.Attributes["id"];
        label.InnerHtml.Append(property.Metadata.GetDisplayName());
        var field = new TagBuilder("div");
        field.InnerHtml.AppendHtml(label).AppendHtml(input);
        return field;
    }
}
