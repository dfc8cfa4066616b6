// Example host: builds the level on the engine stand-in of stubs/, as the engine loads the scene.
using UnityEngine;

public static class Level
{
    public static FPSInputController Build(int birds)
    {
        // Emptying the scene first means a rebuild after a level load leaves a single Player, so
        // GameObject.Find("Player") returns the new one.
        Engine.Unload();
        new GameObject("Sound"); // the menu's music, which the level's Start destroys
        var player = new GameObject("Player");
        // The AudioSource is added before the gun, which plays its shots through its object's
        // AudioSource.
        player.AddComponent<AudioSource>();
        var gun = player.AddComponent<GunHanddle>();
        var input = player.AddComponent<FPSInputController>();
        input.nightVision = new GameObject("Camera").AddComponent<NightVision>();
        input.nightVision.enabled = false;
        input.btn_GUITexture = new GameObject("FireButton").AddComponent<GUITexture>();
        // This is a 200-pixel square at the bottom right, which at the default width of 1024 spans
        // x 824 to 1024 and y 0 to 200.
        input.btn_GUITexture.pixelInset = new Rect(Screen.width - 200, 0, 200, 200);
        // Each public GUIStyle, Texture, Texture2D or AudioClip field of the gun and input gets a
        // placeholder named after the field, so drawn lines and sounds show their source, as in
        // "Sound: shootSound".
        foreach (var component in new Component[] { gun, input })
            foreach (var field in component.GetType().GetFields())
                if (field.FieldType == typeof(GUIStyle))
                    field.SetValue(component, new GUIStyle { name = field.Name });
                else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D) || field.FieldType == typeof(AudioClip))
                {
                    var placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                    placeholder.name = field.Name;
                    field.SetValue(component, placeholder);
                }
        // Index 0 is the released button and index 1 the pressed one.
        input.btn_Textures = [new Texture2D { name = "FireNormal" }, new Texture2D { name = "FirePressed" }];
        input.btn_GUITexture.texture = input.btn_Textures[0];
        EnemyCounter.Totalenemies = EnemyCounter.enemies = birds;
        return input;
    }
}
