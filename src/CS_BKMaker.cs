/*
 * Holds ten fixed color themes and uses them to build a gradient background behind the ball. Make
 * clears every object tagged "BK" and picks a random theme that differs from the previous pick. It
 * then instantiates the "BK" prefab from Resources, colors its CS_Gradient with the theme's top,
 * middle and bottom colors, and parents it to the ball. The theme is returned so the caller can
 * hand it on, for example to CS_BoxMaker, whose boxes take their colors from its boxColors list.
 * ChangeColor later recolors the queued background, so Make must have run since the last Clear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CS_BKMaker : MonoBehaviour
{
    /// <summary>
    /// Ten themes, filled once in Awake; each index is a possible GetColors result.
    /// </summary>
    private List<BKColor>   bkColors    = new List<BKColor> ();
    /// <summary>
    /// Backgrounds created since the last Clear, oldest first; ChangeColor reads the front entry,
    /// so it needs at least one.
    /// </summary>
    private Queue<GameObject> queue = new Queue<GameObject>();
    /// <summary>
    /// Backgrounds made since the last Clear; MakeBK multiplies it by 12 to stack each new
    /// background 12 units above the previous one in the ball's local space.
    /// </summary>
    private int createCount = 0;
    /// <summary>
    /// Index of the last theme handed out; GetColors rerolls until it gets a different one.
    /// Starting at 0 means the first pick comes from indices 1 to 9.
    /// </summary>
    private int bkColorIndex = 0;

    /// <summary>
    /// Awake runs before any Start, so the themes exist before other components call Make. Each
    /// entry holds top, middle and bottom gradient colors plus twelve box colors that NextBoxColor
    /// cycles through.
    /// </summary>
    void Awake ()
    {
        bkColors.Add (new BKColor (new Color32 (145, 154, 241, 255), Color.white, new Color32 (45, 59, 194, 255), new List<Color> 
        {
            new Color32 (151, 127, 255, 255),
            new Color32 (160, 127, 255, 255),
            new Color32 (175, 127, 255, 255),
            new Color32 (190, 127, 255, 255),
            new Color32 (205, 127, 255, 255),
            new Color32 (217, 127, 255, 255),
            new Color32 (235, 127, 255, 255),
            new Color32 (220, 127, 255, 255),
            new Color32 (208, 127, 255, 255),
            new Color32 (193, 127, 255, 255),
            new Color32 (178, 127, 255, 255),
            new Color32 (160, 127, 255, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (221, 175, 255, 255), Color.white, new Color32 (151, 56, 165, 255), new List<Color> 
        {
            new Color32 (255, 154, 251, 255),
            new Color32 (255, 154, 232, 255),
            new Color32 (255, 154, 223, 255),
            new Color32 (255, 154, 206, 255),
            new Color32 (255, 154, 187, 255),
            new Color32 (255, 147, 183, 255),
            new Color32 (255, 140, 178, 255),
            new Color32 (255, 140, 202, 255),
            new Color32 (255, 140, 213, 255),
            new Color32 (255, 140, 227, 255),
            new Color32 (255, 140, 251, 255),
            new Color32 (253, 147, 248, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (255, 240, 157, 255), Color.white, new Color32 (79, 209, 85, 255), new List<Color> 
        {
            new Color32 (80, 231, 148, 255),
            new Color32 (80, 231, 169, 255),
            new Color32 (80, 231, 194, 255),
            new Color32 (80, 231, 201, 255),
            new Color32 (80, 231, 222, 255),
            new Color32 (80, 222, 231, 255),
            new Color32 (80, 211, 231, 255),
            new Color32 (69, 217, 230, 255),
            new Color32 (69, 224, 230, 255),
            new Color32 (69, 230, 224, 255),
            new Color32 (69, 230, 201, 255),
            new Color32 (69, 230, 171, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (185, 246, 255, 255), Color.white, new Color32 (38, 110, 213, 255), new List<Color> 
        {
            new Color32 (108, 130, 255, 255),
            new Color32 (108, 126, 255, 255),
            new Color32 (108, 119, 255, 255),
            new Color32 (108, 112, 255, 255),
            new Color32 (126, 108, 255, 255),
            new Color32 (136, 108, 255, 255),
            new Color32 (150, 108, 255, 255),
            new Color32 (164, 108, 255, 255),
            new Color32 (154, 113, 255, 255),
            new Color32 (143, 113, 255, 255),
            new Color32 (127, 113, 255, 255),
            new Color32 (113, 120, 255, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (255, 187, 236, 255), Color.white, new Color32 (229, 89, 89, 255), new List<Color> 
        {
            new Color32 (255, 141, 100, 255),
            new Color32 (255, 155, 100, 255),
            new Color32 (255, 162, 100, 255),
            new Color32 (255, 173, 100, 255),
            new Color32 (255, 180, 100, 255),
            new Color32 (255, 188, 100, 255),
            new Color32 (255, 202, 100, 255),
            new Color32 (254, 208, 119, 255),
            new Color32 (254, 198, 119, 255),
            new Color32 (253, 187, 115, 255),
            new Color32 (255, 176, 113, 255),
            new Color32 (255, 156, 108, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (173, 245, 255, 255), Color.white, new Color32 (0, 182, 128, 255), new List<Color> 
        {
            new Color32 (200, 224, 95, 255),
            new Color32 (183, 224, 95, 255),
            new Color32 (162, 224, 95, 255),
            new Color32 (143, 224, 95, 255),
            new Color32 (125, 224, 95, 255),
            new Color32 (113, 224, 95, 255),
            new Color32 (95, 224, 98, 255),
            new Color32 (119, 218, 106, 255),
            new Color32 (140, 218, 106, 255),
            new Color32 (152, 218, 99, 255),
            new Color32 (165, 216, 92, 255),
            new Color32 (181, 217, 96, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (255, 206, 179, 255), Color.white, new Color32 (246, 58, 58, 255), new List<Color> 
        {
            new Color32 (255, 170, 95, 255),
            new Color32 (255, 182, 95, 255),
            new Color32 (255, 193, 95, 255),
            new Color32 (255, 204, 95, 255),
            new Color32 (255, 215, 95, 255),
            new Color32 (250, 221, 83, 255),
            new Color32 (240, 223, 83, 255),
            new Color32 (240, 209, 83, 255),
            new Color32 (240, 194, 83, 255),
            new Color32 (240, 183, 83, 255),
            new Color32 (240, 176, 92, 255),
            new Color32 (252, 166, 89, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (255, 161, 161, 255), Color.white, new Color32 (227, 45, 165, 255), new List<Color> 
        {
            new Color32 (255, 111, 123, 255),
            new Color32 (255, 111, 111, 255),
            new Color32 (255, 121, 111, 255),
            new Color32 (255, 135, 111, 255),
            new Color32 (255, 145, 111, 255),
            new Color32 (255, 162, 111, 255),
            new Color32 (255, 179, 111, 255),
            new Color32 (253, 170, 125, 255),
            new Color32 (253, 158, 125, 255),
            new Color32 (253, 143, 125, 255),
            new Color32 (253, 131, 125, 255),
            new Color32 (255, 119, 119, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (235, 245, 150, 255), Color.white, new Color32 (246, 107, 58, 255), new List<Color> 
        {
            new Color32 (239, 228, 102, 255),
            new Color32 (237, 239, 102, 255),
            new Color32 (228, 239, 102, 255),
            new Color32 (214, 235, 95, 255),
            new Color32 (202, 235, 103, 255),
            new Color32 (197, 235, 118, 255),
            new Color32 (193, 233, 124, 255),
            new Color32 (188, 228, 130, 255),
            new Color32 (199, 228, 130, 255),
            new Color32 (209, 228, 131, 255),
            new Color32 (219, 231, 120, 255),
            new Color32 (230, 232, 109, 255),
        }));
        bkColors.Add (new BKColor (new Color32 (111, 254, 171, 255), Color.white, new Color32 (45, 59, 194, 255), new List<Color> 
        {
            new Color32 (110, 142, 232, 255),
            new Color32 (101, 149, 229, 255),
            new Color32 (101, 155, 229, 255),
            new Color32 (101, 164, 229, 255),
            new Color32 (101, 173, 229, 255),
            new Color32 (101, 183, 229, 255),
            new Color32 (101, 194, 229, 255),
            new Color32 (91, 182, 229, 255),
            new Color32 (91, 172, 229, 255),
            new Color32 (96, 157, 226, 255),
            new Color32 (96, 148, 226, 255),
            new Color32 (103, 151, 229, 255),
        }));
    }

    void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}

    /// <summary>
    /// Replaces whatever background exists with a single new one. Clear resets createCount to 0
    /// first, so the new background sits at the ball's local origin. Destroy only takes effect at
    /// the end of the frame, but Clear's tag search runs before the new object is created, so the
    /// new one is never caught by it.
    /// </summary>
    public BKColor Make (GameObject ball)
    {
        Clear ();
        return MakeBK (ball);
    }

    /// <summary>
    /// Recolors the oldest queued background in place with a newly picked theme. The theme is not
    /// returned, so box colors taken from the earlier theme stay as they are. Queue.Peek throws on
    /// an empty queue, so call this only after Make and before Clear.
    /// </summary>
    public void ChangeColor ()
    {
        GameObject go   = queue.Peek ();
        BKColor color   = GetColors ();
        go.GetComponent <CS_Gradient> ().ChangeColor (color.topColor, color.midColor, color.botColor);
    }

    private BKColor MakeBK (GameObject ball)
    {
        BKColor color = GetColors ();

        GameObject go = Instantiate (Resources.Load ("BK", typeof (GameObject))) as GameObject;
        // The tag is what lets Clear find and destroy this background later.
        go.tag = "BK";

        go.GetComponent <CS_Gradient> ().Build (color.topColor, color.midColor, color.botColor);
        // Parenting to the ball makes the background move with it.
        go.transform.parent = ball.transform;

        Vector3 pos                 = Vector3.zero;
        // Example: a third background made without a Clear in between has createCount 2 and sits
        // at local y 24.
        pos.y                       = createCount * 12f;
        go.transform.localPosition  = pos;

        queue.Enqueue (go);

        createCount++;

        return color;
    }

    /// <summary>
    /// Picks a random theme other than the previous one. With a single theme the reroll loop could
    /// never end, so that theme is returned directly. Int Random.Range excludes its upper bound, so
    /// with ten themes index runs 0 to 9; if the last pick was 4, a roll of 4 is discarded and
    /// rolled again.
    /// </summary>
    private BKColor GetColors ()
    {
        if (bkColors.Count == 1)
            return bkColors [0];

        int index;
        do
        {
            index = Random.Range (0, bkColors.Count);
        } while (index == bkColorIndex);
        bkColorIndex = index;

        return bkColors [bkColorIndex];
    }

    /// <summary>
    /// Forgets every queued background and destroys all objects tagged "BK", including any not made
    /// here. Resetting createCount puts the next background at local y 0 again.
    /// </summary>
    public void Clear ()
    {
        createCount = 0;

        queue.Clear ();

        GameObject[] bks = GameObject.FindGameObjectsWithTag ("BK");
        for (int i = 0; i < bks.Length; i++)
            Destroy (bks [i]);
    }

    /// <summary>
    /// One color theme: three gradient colors for the background and a ring of box colors handed
    /// out in order.
    /// </summary>
    public class BKColor
    {
        /// <summary>
        /// Slot in boxColors of the color returned last; NextBoxColor advances it before reading.
        /// </summary>
        private int colorIndex = 0;

        public Color topColor = Color.white;
        public Color midColor = Color.white;
        public Color botColor = Color.white;
        public List<Color> boxColors = new List<Color> ();

        public BKColor (Color topColor, Color midColor, Color botColor, List<Color> boxColors)
        {
            this.topColor = topColor;
            this.midColor = midColor;
            this.botColor = botColor;
            // AddRange copies the entries into this theme's own list, so later changes to the
            // caller's list do not affect it.
            this.boxColors.AddRange (boxColors);

            // A random starting slot makes each theme begin its box colors at a different point of
            // the ring. boxColors must not be empty for NextBoxColor to return a value.
            this.colorIndex = UnityEngine.Random.Range (0, this.boxColors.Count);
        }

        /// <summary>
        /// Advances, wraps, then reads, so the first call returns the entry after the random start.
        /// Example with twelve colors: colorIndex 11 becomes 12, wraps to 0, and boxColors[0] is
        /// returned; the next call returns boxColors[1].
        /// </summary>
        public Color NextBoxColor ()
        {
            colorIndex++;
            if (colorIndex >= boxColors.Count)
                colorIndex = 0;
            
            return boxColors [colorIndex];
        }
    }
}
