/*
 * Dresses the character once at start, choosing cap, shirt and pants textures from
 * Controller.Player. Values 1 to 10 each pick a texture for material slots 5, 0 and 6; any other
 * value leaves the materials as they are. Since this runs only in Start, a later change to
 * Controller.Player does not restyle the object.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Texture : MonoBehaviour
{
    /// <summary>
    /// Cap and tee textures pair one to one with Controller.Player values 1 to 10.
    /// </summary>
    public Texture cap_01;
    public Texture cap_02;
    public Texture cap_03;
    public Texture cap_04;
    public Texture cap_05;
    public Texture cap_06;
    public Texture cap_07;
    public Texture cap_08;
    public Texture cap_09;
    public Texture cap_10;
    public Texture tee_01;
    public Texture tee_02;
    public Texture tee_03;
    public Texture tee_04;
    public Texture tee_05;
    public Texture tee_06;
    public Texture tee_07;
    public Texture tee_08;
    public Texture tee_09;
    public Texture tee_10;
    /// <summary>
    /// Only four pants textures exist, so several player numbers share one; see the mapping in
    /// Start.
    /// </summary>
    public Texture pants_01;
    public Texture pants_02;
    public Texture pants_03;
    public Texture pants_04;

    public virtual void Start()
    {
        // Reading renderer.materials gives this renderer its own material instances, so the swap
        // affects only this object; the renderer needs at least seven materials for slots 0, 5 and
        // 6.
        if (Controller.Player == 1) { renderer.materials[5].mainTexture = cap_01; }
        if (Controller.Player == 2) { renderer.materials[5].mainTexture = cap_02; }
        if (Controller.Player == 3) { renderer.materials[5].mainTexture = cap_03; }
        if (Controller.Player == 4) { renderer.materials[5].mainTexture = cap_04; }
        if (Controller.Player == 5) { renderer.materials[5].mainTexture = cap_05; }
        if (Controller.Player == 6) { renderer.materials[5].mainTexture = cap_06; }
        if (Controller.Player == 7) { renderer.materials[5].mainTexture = cap_07; }
        if (Controller.Player == 8) { renderer.materials[5].mainTexture = cap_08; }
        if (Controller.Player == 9) { renderer.materials[5].mainTexture = cap_09; }
        if (Controller.Player == 10) { renderer.materials[5].mainTexture = cap_10; }

        if (Controller.Player == 1) { renderer.materials[0].mainTexture = tee_01; }
        if (Controller.Player == 2) { renderer.materials[0].mainTexture = tee_02; }
        if (Controller.Player == 3) { renderer.materials[0].mainTexture = tee_03; }
        if (Controller.Player == 4) { renderer.materials[0].mainTexture = tee_04; }
        if (Controller.Player == 5) { renderer.materials[0].mainTexture = tee_05; }
        if (Controller.Player == 6) { renderer.materials[0].mainTexture = tee_06; }
        if (Controller.Player == 7) { renderer.materials[0].mainTexture = tee_07; }
        if (Controller.Player == 8) { renderer.materials[0].mainTexture = tee_08; }
        if (Controller.Player == 9) { renderer.materials[0].mainTexture = tee_09; }
        if (Controller.Player == 10) { renderer.materials[0].mainTexture = tee_10; }

        // Players 1 and 8 get pants_01, 2 and 6 get pants_02, 3, 5 and 9 get pants_03, and 4, 7
        // and 10 get pants_04.
        if (Controller.Player == 1) { renderer.materials[6].mainTexture = pants_01; }
        if (Controller.Player == 2) { renderer.materials[6].mainTexture = pants_02; }
        if (Controller.Player == 3) { renderer.materials[6].mainTexture = pants_03; }
        if (Controller.Player == 4) { renderer.materials[6].mainTexture = pants_04; }
        if (Controller.Player == 5) { renderer.materials[6].mainTexture = pants_03; }
        if (Controller.Player == 6) { renderer.materials[6].mainTexture = pants_02; }
        if (Controller.Player == 7) { renderer.materials[6].mainTexture = pants_04; }
        if (Controller.Player == 8) { renderer.materials[6].mainTexture = pants_01; }
        if (Controller.Player == 9) { renderer.materials[6].mainTexture = pants_03; }
        if (Controller.Player == 10) { renderer.materials[6].mainTexture = pants_04; }
    }
}
