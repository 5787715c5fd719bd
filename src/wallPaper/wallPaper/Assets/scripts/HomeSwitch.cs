/*
 * Moves this object along world x and restyles a wallpaper scene in response to string commands.
 * Update pulls the object back whenever it sits at or past LEFT_LIMIT or RIGHT_LIMIT. LateUpdate
 * then either slides it back and forth between those limits (free pan) or eases it toward
 * camOffsetFactor times scaleFactor. The public methods parse their string argument and change
 * shared state: isFreePan and camOffsetFactor steer the movement, and the theme methods rewrite
 * the colours and amounts of seven inspector-assigned materials. Other commands toggle the date
 * text and the camera's GlowEffect, set a light speed on cityBox, and forward settings to tagged
 * tower and traffic objects.
 */
using UnityEngine;
using System;

public class HomeSwitch : MonoBehaviour {

    /// <summary>
    /// Travel direction of the free pan; LateUpdate flips it each time the rounded x reaches a
    /// limit.
    /// </summary>
    public enum Direction
    {
        LEFT,
        RIGHT,
        
    }
    /// <summary>
    /// Horizontal bounds in world x: the free pan turns around at them, and Update pulls the object
    /// back whenever x reaches or passes one.
    /// </summary>
    private const float RIGHT_LIMIT = 15.0f;
    private const float LEFT_LIMIT = -6.5f;
    private const float FIXED_POSITION = 0.0f;
    private const float DOWN_POSITION = -0.5f;
    /// <summary>
    /// When not free-panning, the target x is camOffsetFactor * scaleFactor, so with the defaults 1
    /// and 4 the object eases toward x = 4; each 0.25 step of camOffsetFactor shifts that target by
    /// 1.
    /// </summary>
    public float scaleFactor = 4.0f; 
    public float camOffsetFactor = 1.0f;
    /// <summary>
    /// Fraction of the remaining distance covered per frame by every Lerp here, so this movement is
    /// per frame rather than per second; easing from x = 0 toward 4, the first frame lands at 0.08.
    /// </summary>
    public float camSpeed = 0.02f; 
   
    /// <summary>
    /// Scratch target shared by Update and LateUpdate; each rebuilds it before use, so no value
    /// carries over between them.
    /// </summary>
    private Vector3 newPosition;
    

    /// <summary>
    /// Set by SetFreePan; while true, LateUpdate ignores camOffsetFactor entirely.
    /// </summary>
    public bool isFreePan = false; // is the current free pan "left-right/right-left    
    /// <summary>
    /// World units per second, scaled by Time.deltaTime; at 60 frames per second that is about
    /// 0.004 units per frame.
    /// </summary>
    public float freePanSpeed = 0.25f;
    public GUIText _dateText;
    /// <summary>
    /// Replaced in Start by the main camera's component, so a value assigned in the inspector does
    /// not last.
    /// </summary>
    public GlowEffect _glowScript;
    /// <summary>
    /// Themes that ChangeColorTheme can select; DARK is applied by changeColorToDarkCity.
    /// </summary>
    public enum ColorTheme
    {
        GREEN,
		RED,
		BLUE,
		PURPLE,
		YELLOW,
        DARK,
        PINK,
        DARKBLUE,
		PUREGREEN,
    }
    /// <summary>
    /// Records the last theme requested. It starts as GREEN, the enum's first value, although no
    /// material changes until ChangeColorTheme runs.
    /// </summary>
    private ColorTheme currentColor;

    /// <summary>
    /// Materials rewritten by the theme methods; the Set calls change these material objects
    /// themselves, so every renderer that shares one shows the change.
    /// </summary>
    public Material fog01; 
    public Material fog02; 
	public Material cityBox; 
	public Material cityTile; 
	public Material bgFlat;
	public Material forGround;
    public Material cloud;
    

    /// <summary>
    /// Starts as LEFT, so the first free pan heads toward LEFT_LIMIT.
    /// </summary>
    private Direction freePanDirection = Direction.LEFT;
    
    public void SetFreePan(string v)
    {
        // Only the exact string "yes" turns free pan on; any other value, including "Yes", turns
        // it off so LateUpdate eases back toward the offset target.
        if (v == "yes")
            isFreePan = true;
        else
            isFreePan = false;
    }

    public void changeScene(string toScene)
    {
        // Uses the legacy Application.LoadLevel, which replaces the current scene with the one
        // named toScene.
        Application.LoadLevel(toScene);
    }
    // Use this for initialization
    void Start () {
        // If the main camera has no GlowEffect, _glowScript becomes null and showHideGlow will
        // throw.
        _glowScript = Camera.mainCamera.GetComponent<GlowEffect>();
    }
	
	// Update is called once per frame
	void Update () {
        // Runs before LateUpdate in the same frame, so near a bound this pull and LateUpdate's own
        // move both apply.
        if (transform.position.x <= LEFT_LIMIT) // Out of bounds to the left
        {
            
            // The branch only runs while x is at or below -6.5, so the pull stops as soon as the
            // object crosses back, long before it reaches -6.28. From x = -6.6, the first frame
            // gives -6.6 + 0.02 * 0.32 = -6.5936.
            newPosition = new Vector3(-6.28f, transform.position.y , transform.position.z); // move to the right
            transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
        }

        if (transform.position.x >= RIGHT_LIMIT) // Out of bounds to the right
        {

            // Mirror of the left case: from x = 15.1, the first frame gives 15.1 - 0.02 * 0.32 =
            // 15.0936, and the pull stops once x drops below 15.
            newPosition = new Vector3(14.78f, transform.position.y , transform.position.z); // move to the left
            transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
        }
        

	}

    void LateUpdate()
    {
        if (isFreePan == true)
        {
            float realX = transform.position.x;
             
            // Rounding makes the bound test treat, for example, -6.4999 as -6.5, so the pan turns
            // at the limit instead of taking one more tiny step first.
            float clampX = (float)System.Math.Round(transform.position.x, 2); // x position after rounding to 2 decimal digits
            Debug.Log("" + realX + "  " + clampX);
            if (freePanDirection == Direction.LEFT)
            {
                // Moves left while the rounded x is still above LEFT_LIMIT. The step that crosses
                // the bound is taken, and the next frame only flips direction without moving.
                if (clampX > LEFT_LIMIT) // within boundies
                    transform.position += (Vector3.left * Time.deltaTime) * freePanSpeed;
                else
                {
                    // During this turning frame, Update is also pulling the object back toward
                    // -6.28 if x is at or below the bound.
                    freePanDirection = Direction.RIGHT;
                }
                    

            }
            else
            {
                // Moves right until the rounded x reaches RIGHT_LIMIT; the following frame flips
                // the direction back to LEFT.
                if (clampX < RIGHT_LIMIT)
                    transform.position += (Vector3.right * Time.deltaTime) * freePanSpeed;
                else
                {
                    freePanDirection = Direction.LEFT;
                }
            }
                

        }
        else
        {
            // Moving the camera to a different position via the scale factor
            newPosition = new Vector3(camOffsetFactor * scaleFactor, transform.position.y , transform.position.z);
            // Runs after Update every frame, so if the offset target lies beyond a bound, the two
            // pulls work against each other near that bound.
            transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
        }
            
    }
    public void showDate(string value)
    {
        // Boolean.Parse accepts "true" or "false" in any letter case, with surrounding spaces. It
        // throws FormatException for anything else, such as "yes", and ArgumentNullException for
        // null. _dateText must be assigned.
        if (Boolean.Parse(value))
        {
            _dateText.enabled = true;
        }
        else
        {
            _dateText.enabled = false;
        }
    }
    public void showHideGlow(string value)
    {
        // Same parsing as showDate; this enables or disables the camera's GlowEffect, so Start
        // must already have filled _glowScript.
        if (Boolean.Parse(value))
        {
            _glowScript.enabled = true;
        }
        else
        {
            _glowScript.enabled = false;
        }
    }
    public void SetCamOffset(string offset)
    {
        // If the text does not parse, float.TryParse still writes its out value, so
        // camOffsetFactor becomes 0 and the object eases toward x = 0. Parsing uses the current
        // culture.
        float.TryParse(offset,out camOffsetFactor);
    }
    /// <summary>
    /// Each call moves the offset by 0.25: "RIGHT" lowers it and "LEFT" raises it, shifting the
    /// target by -1 or +1 unit with scaleFactor 4. Other strings are ignored. The guards test the
    /// object's current x, not the target, so repeated swipes while it is still easing keep moving
    /// the target, even past a bound.
    /// </summary>
    public void SetSimulateCamOffset(string swipe) // this is use for back and forth swipe
    {
        if (swipe == "RIGHT")
        {
            if (transform.position.x > LEFT_LIMIT)
            {
                camOffsetFactor -= 0.25f;
                // The value goes back in as text; ToString and TryParse both use the current
                // culture, so it returns as printed.
                SetCamOffset(camOffsetFactor.ToString());
            }
        }
        else if (swipe == "LEFT")
        {
            if (transform.position.x < RIGHT_LIMIT)
            {
                camOffsetFactor += (0.25f);
                SetCamOffset(camOffsetFactor.ToString());
            }
        }
        
    }

    /// <summary>
    /// Only "yes" enables rotation; any other string stops it. FindGameObjectsWithTag returns only
    /// active objects, so towers that are inactive, or created later, keep their own isEnabled.
    /// </summary>
    public void SetRotation(string opt) { // will short all the tagged gameobjects with this script to stop rotation
        bool res;
        if (opt == "yes")
            res = true;
        else
            res = false;
        GameObject[] towers = GameObject.FindGameObjectsWithTag("RotatingTopTower");
        for (int i = 0; i < towers.Length; i++)
        {
            // Every tagged object must carry a RotateTower; otherwise GetComponent returns null
            // and the loop throws, leaving the later towers unchanged.
            towers[i].GetComponent<RotateTower>().SetRotation(res);
        }
    }

    /// <summary>
    /// Each theme method writes the same properties on all seven materials, so switching themes
    /// fully replaces the previous look. A property added to only some themes would keep the last
    /// theme's value elsewhere. Here the cityBox and cityTile colours are left white, and only
    /// their amounts vary.
    /// </summary>
    void changeColorToGreen()
    {
        Color fog01Col = new Color(0.913725490196f, 0.823529411765f, 0.2039215686275f, 1);
        float fog01Val = 0.5f;

        // Property names must match those declared by the material's shader; the fog materials
        // take _main_color and _amount_of_fog.
        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.54117647058f, 0.16078431372549f, 1);
        float fog02Val = 1;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 0.5f;
        float cityBoxEmissFloat = 1.7f;
        Color cityBoxEmissColor = new Color(1, 1, 1, 1);
        Color cityBoxMainColor = new Color(1, 1, 1, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 0.6f;
        float cityTileEmissAmount = 2;
        Color cityTileEmissColor = new Color(1, 1, 1, 1);
        Color cityTileMainColor = new Color(1, 1, 1, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 1;
        Color bgFlatColor = new Color(0.91764705882f, 0.91764705882f, 0.91764705882f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        // bgFlat's colour property is spelled _maincolor, without the underscore the other
        // materials use, and every theme keeps that spelling.
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 0.6f;
        float forGroundEmissFloat = 2f;
        Color forGroundMainCol = new Color(1, 1, 1, 1);
        Color forGroundEmissCol = new Color(0.61960784313725f, 0.61960784313725f, 0.61960784313725f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.7921568627450980392156862745098f, 0.7411765f, 0.270588235294f, 1);
        // Cloud gets only a main colour in every theme.
        cloud.SetColor("_main_color", cloudMainColor);
        
    }
    /// <summary>
    /// Same property set as changeColorToGreen. Here cityBox and cityTile get coloured main and
    /// emission values, and bgFlat visibility rises to 4.
    /// </summary>
    void changeColorToBlue(){
    Color fog01Col = new Color(0.37254901960784f, 0.95686274509804f, 0.95686274509804f, 1);
        float fog01Val = 0.8f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.32156862745098f, 0.09019607843137f, 1);
        float fog02Val = 1;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 0.8f;
        float cityBoxEmissFloat = 1.7f;
        Color cityBoxEmissColor = new Color(0.94117647058f, 0.75294117647f, 0.75294117647f, 1);
        Color cityBoxMainColor = new Color(0, 0.18823529411764f, 0.96862745098f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 2.18f;
        Color cityTileEmissColor = new Color(1, 0.50196078431373f, 0.01568627450980f, 1);
        Color cityTileMainColor = new Color(0.223529411764f, 0.56078431372549f, 0.835294117647f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 4;
        Color bgFlatColor = new Color(0.03921568627451f, 0.24705882352941f, 0.90980392156863f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.4f;
        float forGroundEmissFloat = 2f;
        Color forGroundEmissCol = new Color(0, 0.95686274509804f, 1, 1);
        Color forGroundMainCol = new Color(0.145098039216f, 0.37254901960784f, 0.631372549f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);


        Color cloudMainColor = new Color(0.32549019607843f, 0.63529411764706f, 0.68235294117647f, 1);
        cloud.SetColor("_main_color", cloudMainColor);
         
    }
    /// <summary>
    /// Same property set again; bgFlat visibility is 4, as in the blue theme.
    /// </summary>
    void changeColorToRed(){
        Color fog01Col = new Color(1, 0.38823529411765f, 0.58039215686275f, 1);
        float fog01Val = 0.7f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.16862745098039f, 0.16862745098039f, 1);
        float fog02Val = 1;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 1f;
        float cityBoxEmissFloat = 2.5f;
        Color cityBoxEmissColor = new Color(1, 0.43137254901961f, 0.83921568627451f, 1);
        Color cityBoxMainColor = new Color(0.45098039215686f, 0.21568627450980f, 0.21568627450980f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 2.18f;
        Color cityTileEmissColor = new Color(0.015f, 1, 1, 1);
        Color cityTileMainColor = new Color(0.7803921568627450980392156862745f, 0.2901960784313725490196078431373f, 0.7490196078431372549019607843137f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 4;
        Color bgFlatColor = new Color(0.65490196078431f, 0.16470588235294f, 0.55294117647059f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.4f;
        float forGroundEmissFloat = 2f;
        Color forGroundEmissCol = new Color(0, 0.95686274509804f, 1,1);
        Color forGroundMainCol = new Color(1, 0.2f, 0.8f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.87843137254902f, 0.41960784313725f, 0.60392156862745f, 1);
        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Yellow gives fog01 an alpha of about 0.67 instead of 1, as the dark theme also does; the
    /// other themes use full alpha.
    /// </summary>
    void changeColorToYellow() {
        Color fog01Col = new Color(1, 1, 0.95294117647059f, 0.67058823529412f);
        float fog01Val = 0.96f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.43921568627451f, 0.20392156862745f, 1);
        float fog02Val = 0.59f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 1f;
        float cityBoxEmissFloat = 2f;
        Color cityBoxEmissColor = new Color(1, 0.68235294117647f, 0.03137254901961f, 1);
        Color cityBoxMainColor = new Color(0.96078431372549f, 0.74509803921569f, 0.19215686274510f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 2.4f;
        Color cityTileEmissColor = new Color(0.01568627450980f, 1, 1, 1);
        Color cityTileMainColor = new Color(0.89019607843137f, 0.63137254901961f, 0.32549019607843f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 3.5f;
        Color bgFlatColor = new Color(0.82352941176471f, 0.53725490196078f, 0.40392156862745f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.4f;
        float forGroundEmissFloat = 2f;
        
        Color forGroundEmissCol = new Color(1, 0.91372549019608f, 0.41176470588235f, 1);
        Color forGroundMainCol = new Color(1, 0.78039215686275f, 0.56862745098039f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.96078431372549f, 0.69803921568627f, 0.32941176470588f, 1);
        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Applied when ChangeColorTheme receives "dark". fog01's alpha is below 1 here as in yellow,
    /// and bgFlat visibility returns to 1.
    /// </summary>
    void changeColorToDarkCity() {
        Color fog01Col = new Color(0.4f, 0.60784313725490f, 0.63921568627451f, 0.67058823529412f);
        float fog01Val = 0.96f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.54901960784f, 0.94901960784f, 0.51764705882f, 1);
        float fog02Val = 0.74f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 1f;
        float cityBoxEmissFloat = 2f;
        Color cityBoxEmissColor = new Color(0f, 1, 0.72941176470588f, 1);
        Color cityBoxMainColor = new Color(0.41960784313725f, 0.48627450980392f, 0.69411764705882f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 2.4f;
        Color cityTileEmissColor = new Color(0.01568627450980f, 1, 1, 1);
        Color cityTileMainColor = new Color(0.21568627450980f, 0.30588235294118f, 0.36862745098039f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 1;
        Color bgFlatColor = new Color(0.06274509803922f, 0.27450980392157f, 0.37254901960784f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.4f;
        float forGroundEmissFloat = 2f;

        Color forGroundEmissCol = new Color(0.396078431373f, 1, 0.784313725490f, 1);
        Color forGroundMainCol = new Color(0.28235294117647f, 0.36470588235294f, 0.46666666666667f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.54117647058824f, 0.627450980392f, 0.627450980392f, 1);
        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Purple sets the foreground emission amount to 4, twice the 2 used by the blue, red, yellow
    /// and dark themes.
    /// </summary>
    void changeColorToPurple() {
        Color fog01Col = new Color(0.8f, 0.48627450980392f, 1, 1);
        float fog01Val = 0.96f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.10588235294118f, 0.10588235294118f, 1);
        float fog02Val = 0.69f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 1f;
        float cityBoxEmissFloat = 2.3f;
        Color cityBoxEmissColor = new Color(0.74509803921569f, 0.14117647058824f, 1, 1);
        Color cityBoxMainColor = new Color(0.54901960784314f, 0.37254901960784f, 0.96078431372549f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 2.4f;
        Color cityTileEmissColor = new Color(0.01568627450980f, 1, 1, 1);
        Color cityTileMainColor = new Color(0.84705882352941f, 0.37254901960784f, 0.86274509803922f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 3.5f;
        Color bgFlatColor = new Color(0.3803921568639f, 0.19215686274510f, 0.8235294117647f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.4f;
        float forGroundEmissFloat = 4f;
      
        Color forGroundEmissCol = new Color(0.16470588235294f, 0.70196078431373f, 1, 1);
        Color forGroundMainCol = new Color(0.38039215686275f, 0.11764705882353f, 1, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.47450980392157f, 0.49803921568627f, 0.88627450980392f, 1);

        cloud.SetColor("_main_color",cloudMainColor );
    }
    /// <summary>
    /// Pure green raises bgFlat visibility to 5.75 and cityTile emission to 4.55; pink repeats that
    /// tile emission amount and colour.
    /// </summary>
    void changeColorToPureGreen() {
        Color fog01Col = new Color(0.023529411764706f, 1, 0.168627450980392f, 1);
        float fog01Val = 0.66f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.72941176470588f, 0.02745098039216f, 1);
        float fog02Val = 1f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 0.5f;
        float cityBoxEmissFloat = 2.68f;
        Color cityBoxEmissColor = new Color(0.53333333333333f, 1, 0.10588235294118f, 1);
        Color cityBoxMainColor = new Color(0.24705882352941f, 1, 0.39215686274510f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 4.55f;
        Color cityTileEmissColor = new Color(1, 0.39607843137255f, 0.39607843137255f, 1);
        Color cityTileMainColor = new Color(0.21960784313725f, 0.65490196078431f, 0.13725490196078f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 5.75f;
        Color bgFlatColor = new Color(0.52941176470588f, 0.83137254901961f, 1, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 0.87f;
        float forGroundEmissFloat = 3.41f;
        Color forGroundEmissCol = new Color(0.34509803921569f, 1, 0.67843137254902f, 1);
        Color forGroundMainCol = new Color(0.29803921568627f, 0.96862745098039f, 1, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.33333333333333f, 1, 0.10588235294118f, 1);

        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Pink shares its cityTile emission settings with pure green and its cityBox settings with
    /// dark blue; its bgFlat visibility is 7.9.
    /// </summary>
    void changeColorToPink() {
        Color fog01Col = new Color(1, 0.29019607843137f, 0.73725490196078f, 1);
        float fog01Val = 0.5f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.94901960784f, 0.31764705882353f, 0.65882352941176f, 1);
        float fog02Val = 1f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 0.46f;
        float cityBoxEmissFloat = 2.68f;
        Color cityBoxEmissColor = new Color(1, 0.41176470588235f, 0.41176470588235f, 1);
        Color cityBoxMainColor = new Color(1, 0.63137254901961f, 0.59607843137255f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1;
        float cityTileEmissAmount = 4.55f;
        Color cityTileEmissColor = new Color(1, 0.39607843137255f, 0.39607843137255f, 1);
        Color cityTileMainColor = new Color(0.65490196078431f, 0.10588235294118f, 0.10588235294118f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 7.9f;
        Color bgFlatColor = new Color(1, 0.18823529411765f, 0.77647058823529f, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.04f;
        float forGroundEmissFloat = 2.51f;
        Color forGroundEmissCol = new Color(0.70588235294118f, 0.24705882352941f, 1, 1);
        Color forGroundMainCol = new Color(1, 0.47843137254902f, 0.70980392156863f, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(1, 0.63529411764706f, 0.63529411764706f, 1);

        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Dark blue uses the largest bgFlat visibility (10.73) and the largest cityTile emission
    /// (5.33) of all the themes.
    /// </summary>
    void changeColorToDarkBlue() {
        Color fog01Col = new Color(0.72941176470588f, 1, 0.95294117647059f, 1);
        float fog01Val = 0.68f;

        fog01.SetColor("_main_color", fog01Col);
        fog01.SetFloat("_amount_of_fog", fog01Val);

        Color fog02Col = new Color(0.27450980392157f, 0.34509803921569f, 0.94901960784314f, 1);
        float fog02Val = 1f;

        fog02.SetColor("_main_color", fog02Col);
        fog02.SetFloat("_amount_of_fog", fog02Val);

        float cityBoxDiffFloat = 0.46f;
        float cityBoxEmissFloat = 2.68f;
        Color cityBoxEmissColor = new Color(1, 0.41176470588235f, 0.41176470588235f, 1);
        Color cityBoxMainColor = new Color(1, 0.63137254901961f, 0.59607843137255f, 1);

        cityBox.SetFloat("_diff_amount", cityBoxDiffFloat);
        cityBox.SetFloat("_emiss_amount", cityBoxEmissFloat);
        cityBox.SetColor("_emiss_color", cityBoxEmissColor);
        cityBox.SetColor("_main_color", cityBoxMainColor);

        float cityTileDiffAmount = 1.33f;
        float cityTileEmissAmount = 5.33f;
        Color cityTileEmissColor = new Color(0.27058823529412f, 0.83529411764706f, 1, 1);
        Color cityTileMainColor = new Color(0.23529411764706f, 0.41176470588235f, 0.96078431372549f, 1);

        cityTile.SetFloat("_diff_amount", cityTileDiffAmount);
        cityTile.SetFloat("_emiss_amount", cityTileEmissAmount);
        cityTile.SetColor("_emiss_color", cityTileEmissColor);
        cityTile.SetColor("_main_color", cityTileMainColor);

        float bgFlatVisibility = 10.73f;
        Color bgFlatColor = new Color(0, 0.19215686274510f, 1, 1);

        bgFlat.SetFloat("_amount_of_visibility", bgFlatVisibility);
        bgFlat.SetColor("_maincolor", bgFlatColor);

        float forGroundDiffFloat = 1.02f;
        float forGroundEmissFloat = 2.64f;
        Color forGroundEmissCol = new Color(1, 0.96470588235294f, 0.75294117647059f, 1);
        Color forGroundMainCol = new Color(0.40392156862745f, 0.81176470588235f, 1, 1);

        forGround.SetFloat("_diff_amount", forGroundDiffFloat);
        forGround.SetFloat("_emiss_amount", forGroundEmissFloat);
        forGround.SetColor("_emiss_color", forGroundEmissCol);
        forGround.SetColor("_main_color", forGroundMainCol);

        Color cloudMainColor = new Color(0.40392156862745f, 0.76078431372549f, 1, 1);

        cloud.SetColor("_main_color", cloudMainColor);
    }
    /// <summary>
    /// Matches lowercase names exactly and case-sensitively; any other string, including "Red",
    /// changes neither currentColor nor the materials. currentColor is set together with each
    /// theme, so it always names the last valid request.
    /// </summary>
    public void ChangeColorTheme(string color)
    {
        if (color == "red")
        {
            currentColor = ColorTheme.RED;
            changeColorToRed();
        }
        else if (color == "blue")
        {
            currentColor = ColorTheme.BLUE;
            changeColorToBlue();
        }
        else if (color == "green")
        {
            currentColor = ColorTheme.GREEN;
            changeColorToGreen();
        }
        else if (color == "purple")
        {
            currentColor = ColorTheme.PURPLE;
            changeColorToPurple();
        }
        else if (color == "dark")
        {
            currentColor = ColorTheme.DARK;
            changeColorToDarkCity();
        }
        else if (color == "yellow")
        {
            currentColor = ColorTheme.YELLOW;
            changeColorToYellow();
        }
        else if (color == "pink")
        {
            currentColor = ColorTheme.PINK;
            changeColorToPink();
        }
        else if (color == "puregreen")
        {
            currentColor = ColorTheme.PUREGREEN;
            changeColorToPureGreen();
        }
        else if (color == "darkblue")
        {
            currentColor = ColorTheme.DARKBLUE;
            changeColorToDarkBlue();
        }
    }

    public void changeLightAnimationSpeed(string value)
    {
        // The three tests are independent, and only "slow", "med" or "fast" write cityBox's
        // _speed_of_light, as 1, 2 or 3. No theme method writes this property, so the chosen speed
        // survives theme changes.
        if (value == "slow")
        {
            cityBox.SetFloat("_speed_of_light", 1);
        }
        if (value == "med")
        {
            cityBox.SetFloat("_speed_of_light", 2);
        }
        if (value == "fast")
        {
            cityBox.SetFloat("_speed_of_light", 3);
        }
    }
    public void changeTrafficStat(string opt) {
        // Passes opt unchanged to every active object tagged TrafficManager. Each one must carry a
        // carMovments component, or the loop throws at that object.
        GameObject[] trafficManagers = GameObject.FindGameObjectsWithTag("TrafficManager");
        for (int i = 0; i < trafficManagers.Length; i++)
        {
            trafficManagers[i].GetComponent<carMovments>().SetAmountOfCars(opt);
        }
    
    
    }
}
