/*
 * Turns touches on a screen-space GUI image into state that other scripts read: per-frame pressed
 * and just-pressed flags, a steering angle dragged around a circle, a two-position gear switch and
 * a rear-view hold. Update clears the flags and rebuilds the button rect from the transform. It
 * then walks Input.touches and handles only the first touch inside that rect, and the object's
 * name selects which behaviour runs. OnGUI draws image or image2 in that rect, choosing by name
 * and by static flags on CarControl and Pause. The static angle, moveg and moveT fields are shared
 * by every instance, and CarControl reads and writes them alongside IsPressed and IsDownPressed.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class Button : MonoBehaviour
{
    /// <summary>
    /// Texture drawn in the default state and, for Wheel, the one rotated by angle; the hit rect is
    /// built from it each frame.
    /// </summary>
    [SerializeField] private Texture   image;
    /// <summary>
    /// Alternate texture that OnGUI draws instead in the state-dependent cases; nothing is drawn
    /// for those cases when it is unassigned.
    /// </summary>
    [SerializeField] private Texture   image2;


    /// <summary>
    /// Button area in GUI coordinates (origin top-left), rebuilt at the start of every Update and
    /// reused by OnGUI for the rotated wheel.
    /// </summary>
    private Rect rect;
    /// <summary>
    /// True for every frame a touch lies inside rect; downPressed is true only on the frame that
    /// touch begins, so both are cleared at the top of Update.
    /// </summary>
    private bool pressed;
    private bool downPressed;
    /// <summary>
    /// Raw touch position with a bottom-left origin, unlike rect, which is top-left.
    /// </summary>
    private Vector2 pointPressed;

    public static bool move = true;
    /// <summary>
    /// Gates gear dragging: it is set on Began and stays true only if the touch starts near the
    /// lever's current position.
    /// </summary>
    public static bool moveg = true;
    /// <summary>
    /// True while the finger steering the wheel stays within reach; when it is false, CarControl
    /// springs angle back toward zero.
    /// </summary>
    public static bool moveT = true;

    /// <summary>
    /// Start and current touch points for the wheel and gear drags, in screen pixels with a
    /// bottom-left origin, plus wheel angles in degrees measured clockwise from straight up around
    /// (x0, y0).
    /// </summary>
    private float beganX;
    private float beganY;
    private float beganAng;
    private float movedAng;
    private float movedX;
    private float movedY;
    private float angle0;
    private float beganXg;
    private float beganYg;
    private float movedXg;
    private float movedYg;

    /// <summary>
    /// Quadrant numbers around the wheel centre (1 top-right, 2 bottom-right, 3 bottom-left, 4
    /// top-left): chB is where the drag began and chM is where it was last frame; direc is +1 for
    /// clockwise and -1 for counterclockwise.
    /// </summary>
    private int chB;
    private int chM;
    private int direc;

    private float distanceM;
    private float distanceT;

    private int limit;

   
  /// <summary>
  /// Wheel rotation in degrees, clamped to ±200; CarControl divides it by 200 to get steer in [-1,
  /// 1].
  /// </summary>
  public static float angle;

    /// <summary>
    /// Wheel centre in screen pixels with a bottom-left origin, the same space as touch.position.
    /// </summary>
    private float x0;
    private float y0;
 
   private float x0g;
    private float y0g;

    /// <summary>
    /// The same centre with y flipped into GUI space, used as the pivot for drawing the rotated
    /// wheel.
    /// </summary>
    private Vector2 centerRotateOfGUI;
    /// <summary>
    /// The positions are fixed once from the screen size. At 1920x1080, x0 = 288, y0 = 270, the
    /// pivot is (288, 810), and the gear centre is (1766.4, 475.2).
    /// </summary>
    private void Start()
    {
        downPressed = false;
        pressed = false;
        x0g = 0.92f* Screen.width;
        y0g = Screen.height -0.56f* Screen.height;

        x0 = 0.15f*Screen.width;
        y0 = Screen.height - 0.75f*Screen.height;
        centerRotateOfGUI = new Vector2(x0, Screen.height - y0);
    }
    private void Update()
    {
        distanceM = Mathf.Sqrt((x0 - Input.mousePosition.x) * (x0 - Input.mousePosition.x) + (y0 - Input.mousePosition.y) * (y0 - Input.mousePosition.y));
        // Flags are cleared before the lock checks below, so a locked menu button reports not
        // pressed.
        downPressed = false;
        pressed = false;
        rect = GetPixelInset(image);
        // Locked menu entries ignore touches until CarControl.access reaches each threshold; OnGUI
        // shows image2 for them under the same conditions.
        if (gameObject.name == "MenuQC" && CarControl.access < 2) return;
        if (gameObject.name == "MenuQD" && CarControl.access < 3) return;
        if (gameObject.name == "MenuQP2" && CarControl.access < 4) return;
        if (gameObject.name == "MenuQC2" && CarControl.access < 5) return;
        if (gameObject.name == "MenuQD2" && CarControl.access < 6) return;
        foreach (Touch touch in Input.touches)
        {
            Vector2 t = touch.position;
            // rect is in GUI space, so y is flipped for the hit test, while distanceT uses the
            // unflipped position because x0 and y0 are in screen space.
            t.y = Screen.height - t.y;
            distanceT = Mathf.Sqrt((x0 - touch.position.x) * (x0 - touch.position.x) + (y0 - touch.position.y) * (y0 - touch.position.y));

            if (rect.Contains(t))
            {
                // Gear shifting is only possible while the car's speed is below 1.
                if (CarControl.speed < 1)
                {
                    // The drag is accepted only if it starts in a box around (x0g, y0g) that
                    // reaches further up when gear is true and further down when false. At a
                    // height of 1080 that is y 421.2–561.6 and y 388.8–529.2 respectively.
                    if ((touch.phase ==TouchPhase.Began) && gameObject.name == "Gear")
                    {
                        moveg = false;
                        beganXg = touch.position.x;
                        beganYg = touch.position.y;
                        


                        if (CarControl.gear == true && beganYg > y0g - 0.05 * Screen.height && beganYg < y0g + 0.08 * Screen.height && beganXg > x0g - 0.06 * Screen.width && beganXg < x0g + 0.06 * Screen.width) moveg = true;
                        if (CarControl.gear == false && beganYg > y0g - 0.08 * Screen.height && beganYg < y0g + 0.05 * Screen.height && beganXg > x0g - 0.06 * Screen.width && beganXg < x0g + 0.06 * Screen.width) moveg = true;
                    }
                    if ((touch.phase ==TouchPhase.Moved) && gameObject.name == "Gear" && moveg == true)
                    {
                        movedXg = touch.position.x;
                        movedYg = touch.position.y;
         
                        // Dragging more than 3% of the screen height down inside the horizontal
                        // band sets gear false, and dragging up sets it true; the second test
                        // cannot also pass in the same frame, because it needs the finger above
                        // its start.
                        if (CarControl.gear == true && movedYg < beganYg - 0.03 * Screen.height && movedXg > x0g - 0.06 * Screen.width && movedXg < x0g + 0.06 * Screen.width) CarControl.gear = false;
                        
                        if (CarControl.gear == false && movedYg > beganYg + 0.03 * Screen.height && movedXg > x0g - 0.06 * Screen.width && movedXg < x0g + 0.06 * Screen.width) CarControl.gear = true;
                       


                    }
                }
                    // A wheel grab must start within a quarter of the screen width of the centre,
                    // for example 480 px on a 1920-wide screen.
                    if ((gameObject.name == "Wheel") && (touch.phase ==TouchPhase.Began) && distanceT < 0.25f * Screen.width)
                    { 
                        moveT = true;
    
                        beganX = touch.position.x;
                        beganY = touch.position.y;
                        // The current angle is snapshotted so that a new drag continues from where
                        // the wheel is rather than snapping.
                        angle0 = angle;

                        // beganAng runs clockwise from straight up, 0–180 on the right and 180–360
                        // on the left; a touch up and to the right with equal offsets gives 45.
                        if (x0 >= beganX && y0 > beganY)
                        {
                            chB = 3;
                            chM = 3;
                            beganAng = Mathf.Atan((x0 - beganX) / (y0 - beganY)) * 180 / Mathf.PI +180;
                        }

                        if (x0 >= beganX && y0 < beganY)
                        {
                            chB = 4;
                            chM = 4;
                            beganAng = 360 - Mathf.Atan((x0 - beganX) / (beganY - y0)) * 180 / Mathf.PI;
                        }

                        if (x0 <= beganX && y0 < beganY)
                        {
                            chB = 1;
                            chM = 1;
                            beganAng = Mathf.Atan((beganX - x0) / (beganY - y0)) * 180 / Mathf.PI;
                        }
                        

                        if (x0 <= beganX && y0 > beganY)
                        {
                            chB = 2;
                            chM = 2;
                            beganAng = 180 - Mathf.Atan((beganX - x0) / (y0 - beganY)) * 180 / Mathf.PI;
                        }

                    // A touch exactly level with the centre matches none of the quadrant branches,
                    // because their y tests are strict, so it gets 90 or 270 here.
                    if (y0 == beganY && x0 < beganX)
                    {

                        beganAng =  90f;
                    }

                    if (y0 == beganY && x0 > beganX)
                    {
                        beganAng = 270;
                    }
                }

                    if ((gameObject.name == "Wheel") && (touch.phase ==TouchPhase.Moved))
                    {
                      
                    // After the grab, tracking continues out to 0.3 of the screen width; beyond
                    // that the drag lets go and auto-centering can take over.
                    if (distanceT > 0.3f * Screen.width)
                    {
                        moveT = false;
                    }
                    else
                    {
                        moveT = true;
                    }

                    if (moveT == true)
                    {
                        movedX = touch.position.x;
                        movedY = touch.position.y;

                        // Each quadrant block computes movedAng in the beganAng convention and
                        // infers direc from the quadrant just left (chM) or by comparing with
                        // beganAng. It then shifts movedAng by 360 so it stays continuous with
                        // beganAng across the 0/360 seam, and records the quadrant in chM.
                        if (x0 >= movedX && y0 > movedY)
                        {
                            if (chM == 4 && chB == 4) direc = -1;
                            if (chM == 2 && chB == 2) direc = 1;

                            movedAng = Mathf.Atan((x0 - movedX) / (y0 - movedY)) * 180 / Mathf.PI + 180;
                            
                                if (chB == 3 && movedAng > beganAng) direc = 1;
                                if (chB == 3 && movedAng < beganAng) direc = -1;

                            if (chB == 1 && direc  == -1) movedAng -=360;
                            if (chB == 2 && direc  == -1) movedAng -= 360;

                            if (chB == 4 && direc == 1) movedAng +=360;
                            

                            
                                chM = 3;
                           
                        }

                        // Example: a drag that starts at 45 in quadrant 1 and moves
                        // counterclockwise to 315 here sees chM 1, sets direc -1 and subtracts 360
                        // to get -45, so the angle changes by -90 rather than +270.
                        if (x0 >= movedX && y0 < movedY)
                        {
                            if (chM == 1 && chB == 1) direc = -1;
                            if (chM == 3 && chB == 3) direc = 1;

                            movedAng = 360 - Mathf.Atan((x0 - movedX) / (movedY - y0)) * 180 / Mathf.PI;
                            
                                if (chB == 4 && movedAng > beganAng) direc = 1;
                                if (chB == 4 && movedAng < beganAng) direc = -1;

                            if (chB == 1 && direc  == -1) movedAng -=360;
                            if (chB == 2 && direc  == -1) movedAng -= 360;
                            if (chB == 3 && direc  == -1) movedAng -= 360;

                            
                                chM = 4;
                          
                        }

                        if (x0 <= movedX && y0 < movedY)
                        {
                            if (chM == 2 && chB == 2) direc = -1;
                            if (chM == 4 && chB == 4) direc = 1;

                            movedAng = Mathf.Atan((movedX - x0) / (movedY - y0)) * 180 / Mathf.PI;
                           
                                if (chB == 1 && movedAng > beganAng) direc = 1;
                                if (chB == 1 && movedAng < beganAng) direc = -1;

                            if (chB == 2 && direc  == 1) movedAng += 360;
                            if (chB == 3 && direc  == 1) movedAng += 360;
                            if (chB == 4 && direc  == 1) movedAng += 360;

                            
                                chM = 1;
                           
                        }

                        if (x0 <= movedX && y0 > movedY)
                        {
                            if (chM == 3 && chB == 3) direc =-1;
                            if (chM == 1 && chB == 1) direc = 1;

                            movedAng = 180 - Mathf.Atan((movedX - x0) / (y0 - movedY)) * 180 / Mathf.PI;
                           
                                if (chB == 2 && movedAng > beganAng) direc = 1;
                                if (chB == 2 && movedAng < beganAng) direc = -1;

                            if (chB == 1 && direc  == - 1 ) movedAng -=360;
                            if (chB == 3 && direc  == 1) movedAng += 360;
                            if (chB == 4 && direc  == 1) movedAng += 360;

                            
                                chM = 2;
                          
                        }

                        // The drag adds the angular change since Began to the snapshot, clamped to
                        // ±200 degrees, a little over half a turn each way.
                        angle = angle0 + movedAng - beganAng;
                        if (angle<-200) angle = -200;
                        if (angle>200) angle = 200;


                    }

                }
                    // This is not limited to the Wheel object: any button whose rect holds a touch
                    // ending within 0.32 of the screen width of the centre clears the shared
                    // moveT.
                    if (touch.phase ==TouchPhase.Ended && distanceT<0.32f* Screen.width)
                    {
                        moveT = false;
                    }

                // A one-frame edge that CarControl uses for toggles such as tilt steering and
                // camera switching.
                if (touch.phase ==TouchPhase.Began) downPressed = true;
                // CarControl.swBack is true only while the backView touch is held.
                if (touch.phase ==TouchPhase.Began && gameObject.name == "backView") CarControl.swBack = true;
                if (touch.phase ==TouchPhase.Ended && gameObject.name == "backView") CarControl.swBack = false;

                pressed = true;

                // The recorded position is unflipped, in screen space.
                pointPressed = touch.position;
                    // Only the first touch inside the rect is handled each frame; later touches
                    // are ignored for this button.
                    break;
                
            }

        }
    }

    private void OnGUI()
    {
        Color c = Color.white;

            // Ordinary buttons draw at 0.9 alpha until pressed, while the wheel, gear and
            // difficulty images always draw opaque.
            if (gameObject.name != "Wheel" && gameObject.name != "Gear" &&  gameObject.name != "Difficulty1" && gameObject.name != "Difficulty2" && !pressed) c.a = 0.9f;
        
       
        GUI.color = c;
        // The wheel is drawn rotated only when tilt steering is off; the matrix is saved and
        // restored so that later GUI draws are not rotated.
        if (gameObject.name == "Wheel" && CarControl.sw == false)
        {
            var matrix = GUI.matrix;
            GUIUtility.RotateAroundPivot(angle, centerRotateOfGUI);
            GUI.DrawTexture(rect, image);
            GUI.matrix = matrix;
        }
        // In this else-if chain at most one branch draws, and the final else draws image. The Gear
        // object shows image2 when gear is false, backGear shows it when gear is true, and Wheel
        // additionally draws image2 unrotated over the rotated image.
        if (CarControl.gear == true && gameObject.name == "backGear")
        {
            if (image2)
            {
                GUI.DrawTexture(GetPixelInset(image2), image2);
            }
        }else
            if (CarControl.gear == false && gameObject.name == "Gear")
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "Wheel")
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (Pause.pause == true && gameObject.name == "pause")
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "Go" && Pause.go == true)
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "MenuQC" && CarControl.access < 2)
            {
                // Locked menu entries use the same access thresholds that Update uses to ignore
                // their touches.
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "MenuQD" && CarControl.access < 3)
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }else
            if (gameObject.name == "MenuQP2" && CarControl.access<4)
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "MenuQC2" && CarControl.access < 5)
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
            if (gameObject.name == "MenuQD2" &&  CarControl.access < 6)
            {
                if (image2)
                {
                    GUI.DrawTexture(GetPixelInset(image2), image2);
                }
            }
        else
        {
            if (image)
            {
                GUI.DrawTexture(GetPixelInset(image), image);
            }
        }
        
    }

    /// <summary>
    /// Centres a rect of the computed size on the computed point. At 1920x1080 with position (0.5,
    /// 0.5) and scale 0.1, the size is 150x150 and the rect is (885, 465, 150, 150).
    /// </summary>
    private Rect GetPixelInset(Texture texture)
    {
        Vector2 p = GetCenter();
        Vector2 s = GetSize(texture);
        return new Rect(p.x - s.x / 2, p.y - s.y / 2, s.x, s.y);
    }

    private Vector2 GetCenter()
    {
        // Position x and y are fractions of the screen, and y counts from the top because the
        // result is used in GUI space.
        Vector3 position = transform.position;
        return new Vector2(position.x * Screen.width, position.y * Screen.height);
    }

    private Vector2 GetSize(Texture texture)
    {
        Vector3 scale = transform.localScale;
        // The size scales with the mean of the screen width and height, so buttons keep their
        // proportions across aspect ratios; the texture argument does not affect it.
        float s = (Screen.width + Screen.height) / 2f;
        return new Vector2(s * scale.x, s * scale.y);
    }

    /// <summary>
    /// Valid for the frame in which Update ran; the flag resets on the next Update.
    /// </summary>
    public bool IsDownPressed()
    {
        return downPressed;
    }

    public bool IsPressed()
    {
        return pressed;
    }

    public Vector2 GetPointPressed()
    {
        return pointPressed;
    }
}
