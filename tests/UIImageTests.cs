/*
 * Checks two plain UI components: Langs, which fills its Text from Lua's GetLang on each enable,
 * and the image helpers ImageFlashComponent and ImageSwitchSpriteComponent. Each test sets fields
 * or Lua state first and then triggers the component by re-enabling it, running frames or calling
 * Switch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LangsTests : EngineTest
{
    [Fact]
    public void EachEnableTakesTheTextFromLuaGetLang()
    {
        StartLua(@"function Main() end
            lang = 'en'
            function GetLang(key) return lang .. ':' .. key end
            function SetLang() lang = 'fr' end");
        var go = new GameObject("label");
        // The object starts inactive so that the first enable comes after key is set.
        go.SetActive(false);
        Langs langs = go.AddComponent<Langs>();
        Text text = go.GetComponent<Text>();
        langs.key = "hello";
        go.SetActive(true);
        Assert.Equal("en:hello", text.text);

        // Changing Lua's language alone does nothing; the text is only re-read on the next disable
        // and enable.
        Util.CallMethod("SetLang");
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal("fr:hello", text.text);

        text.text = "typed";
        // With an empty key, enabling leaves the hand-typed text untouched.
        langs.key = "";
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal("typed", text.text);
    }
}

public class ImageComponentTests : UITest
{
    [Fact]
    public void ImageFlashSwingsBetweenItsColoursOnRealTime()
    {
        Image image = Ui("flash", canvas, 100, 100, 10, 10, typeof(Image)).GetComponent<Image>();
        image.color = Color.red;
        ImageFlashComponent flash = image.gameObject.AddComponent<ImageFlashComponent>();
        flash.color = Color.blue;
        flash.speed = 3f;
        // With time scale at zero, the colour still changes across frames, so the flash runs on
        // unscaled time.
        Time.timeScale = 0f;
        Engine.Frame();
        Color first = image.color;
        // r + b stays 1 while g stays 0, which means the colour is always a blend of red and blue.
        Assert.Equal(1f, first.r + first.b, 4);
        FramesUntil(() => image.color != first);
        Assert.NotEqual(first, image.color);
        Assert.Equal(1f, image.color.r + image.color.b, 4);

        // The Image is destroyed out from under the flash, and the next frame must log no error.
        Object.DestroyImmediate(image);
        Engine.Frame();
        Assert.Empty(Debug.errors);
    }

    [Fact]
    public void ImageSwitchClampsSpriteAndColourIndexesApart()
    {
        GameObject go = Ui("switch", canvas, 100, 100, 10, 10);
        ImageSwitchSpriteComponent sw = go.AddComponent<ImageSwitchSpriteComponent>();
        // Switch is called here before there is any Image or array.
        sw.Switch(1);
        Image image = go.AddComponent<Image>();
        sw.spriteArray = new Sprite[5];
        for (int i = 0; i < 5; i++) sw.spriteArray[i] = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), Vector2.zero);
        sw.textColorArray = new[] { Color.red, Color.green, Color.blue };
        // The sprite index is clamped to the last of five, so 9 gives index 4.
        sw.Switch(9);
        Assert.Same(sw.spriteArray[4], image.sprite);
        sw.targetText = Ui("label", go, 100, 100, 10, 10, typeof(Text)).GetComponent<Text>();
        // Colours are clamped on their own array, so 9 gives index 2 (blue) even though the sprite
        // array has five entries.
        sw.Switch(9);
        Assert.Equal(Color.blue, sw.targetText.color);
        // A negative index clamps to 0 in both arrays.
        sw.Switch(-2);
        Assert.Same(sw.spriteArray[0], image.sprite);
        Assert.Equal(Color.red, sw.targetText.color);
    }
}
