/*
 * Adding FontChange to a label sets its font, size and style from the saved language and the names
 * of the label and its parent. In these cases a parent named "Hindi" gives Chanakya at 27, a label
 * named AboutText keeps Cambaria at 20, and any other label gets Cambaria, at 27 only when the
 * language is Hindi. Style always resets from Bold to Normal.
 */
using UnityEngine;
using Xunit;

public class FontChangeTests : Scene
{
    [Theory]
    [InlineData("Hindi", "Hindi", "Label", "Chanakya", 27)]
    [InlineData("Hindi", "English", "Label", "Cambaria", 27)]
    [InlineData("Hindi", "Hindi", "AboutText", "Cambaria", 20)]
    [InlineData("English", "English", "Label", "Cambaria", 20)]
    [InlineData("English", "Hindi", "Label", "Chanakya", 27)]
    public void LabelGetsTheFontOfItsLanguage(string language, string parent, string name, string font, int size)
    {
        PlayerPrefs.SetString("language", language);
        GameObject label = Child(new GameObject(parent), name);
        UILabel text = label.AddComponent<UILabel>();
        text.fontSize = 20;
        text.fontStyle = FontStyle.Bold;

        // No frame runs before the asserts, so the font is applied as the component is added.
        label.AddComponent<FontChange>();

        Assert.Equal(font, text.trueTypeFont.name);
        Assert.Equal(size, text.fontSize);
        Assert.Equal(FontStyle.Normal, text.fontStyle);
    }
}
