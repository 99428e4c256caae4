/*
 * Drives a mobile-only orthographic camera from touch. ManualUpdate reads the two screen inputs
 * and turns them into a zoom target and a world destination. LateUpdate then eases the camera
 * toward both and clamps its position. Two fingers pinch to zoom and set the pan anchor, and one
 * finger pans from that anchor. Lifting all fingers turns tooltips and the cursor back on and,
 * after a short timer, sends the camera back to the origin at maximum zoom. Initialize, or the
 * Camera.main fallback, must supply a camera before either update does any work, and ManualUpdate
 * runs before LateUpdate in a frame.
 */
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using UnityEngine;

namespace Assets.Code.Game.Playground
{
    public class CameraPlayground
    {
        /// <summary>
        /// Orthographic size bounds: pinch zoom is clamped to this range, and ClampCamera maps the
        /// same range to how far the camera may stray from the origin.
        /// </summary>
        private const float ZoomMin = 5;
        private const float ZoomMax = 7.68f;
        /// <summary>
        /// Upper bound on zoom easing speed, in size units per second; UpdateZoom also enforces a
        /// floor of 2.
        /// </summary>
        private const float ZoomSpeedMax = 20;

        /// <summary>
        /// Orthographic size the camera eases toward; null once UpdateZoom has reached it, so zoom
        /// work stops until a new target is set.
        /// </summary>
        private float? m_zoomDestination;
        /// <summary>
        /// World distance between the two fingers on the first frame of a pinch. Later frames
        /// compare against this value, not the previous frame's, and it is cleared only when every
        /// finger is lifted.
        /// </summary>
        private float? m_fingersDistance;
        private Vector3 m_destination;
        /// <summary>
        /// World target that UpdateTranslation moves the camera toward; only its x and y are used.
        /// </summary>
        private Vector3 m_newDestination;
        private float m_dontZoomBackTimer;
        /// <summary>
        /// True from the first frame with no finger until a pinch starts again; it guards the
        /// one-time re-enabling of tooltips and cursor and speeds up zoom easing.
        /// </summary>
        private bool m_comeBack;

        private Camera m_camera;

        private CursorManager m_cursorManager;
        private bool m_oldShowTooltipValue = false;
        private bool m_oldCursorManagerValue = false;

        //for managing finger slide
        private Vector2? m_lastInputPositions;
        /// <summary>
        /// Screen center of the two fingers when a touch went down; one-finger panning offsets from
        /// it.
        /// </summary>
        private Vector2 m_lastCenter;

        /// <summary>
        /// Plane z = 10 with normal +z, since a point lies on it when dot(normal, p) + d = 0;
        /// finger rays are intersected with it to measure the pinch in world units.
        /// </summary>
        private Plane m_plane = new Plane(new Vector3(0, 0, 1), -10f);

        /// <summary>
        /// Sets the size immediately and also as the target, so UpdateZoom finds no remaining
        /// difference and clears the target on the next LateUpdate.
        /// </summary>
        public void ForceZoom(float zoom)
        {
            m_camera.orthographicSize = zoom;
            m_zoomDestination = zoom;
        }

        public void SetDestination(Vector3 position) { m_destination = position; }

        /// <summary>
        /// Moves the camera at once, including z, unlike the eased translation, which keeps the
        /// camera's own z.
        /// </summary>
        public void SetPosition(Vector3 position)
        {
            m_destination = position;
            m_camera.transform.position = m_destination;
        }

        public void SetZoomDestination(float zoom) { m_zoomDestination = zoom; }

        internal void Initialize(Camera camera)
        {
            m_camera = camera;
            // If the scene has no CursorManager the field stays null, and the cursor toggling in
            // UpdateCameraInput is skipped.
            m_cursorManager = MonoBehaviour.FindObjectOfType<CursorManager>();
        }

        #region Update
        //put this code in manual update
        public void ManualUpdate()
        {
            // On non-mobile platforms touch handling is skipped entirely.
            if (!Application.isMobilePlatform) { return; }

            // Without a camera, this frame only picks up Camera.main; input is read from the next
            // frame on.
            if (m_camera == null)
            {
                m_camera = Camera.main;
                return;
            }
            UpdateCameraInput();
        }

        private void UpdateCameraInput()
        {            
            // Two fingers take priority over one, so the pan branch runs only while the second
            // input is up.
            if( InputsManager.Instance.InputScreen0.IsDown && InputsManager.Instance.InputScreen1.IsDown)
            {
                m_comeBack = false;
                // A small positive timer delays the snap-back by 0.01 seconds after the release.
                m_dontZoomBackTimer = 0.01f;

                CheckZoomInput();

                //compute new center 
                Vector2 center = (InputsManager.Instance.InputScreen1.Position + InputsManager.Instance.InputScreen0.Position) / 2;
                //register it on touch down
                if (InputsManager.Instance.InputScreen0.OnDown || InputsManager.Instance.InputScreen1.OnDown)
                {
                    //compute new destination
                    if (OmgMain.MatchTooltipFactory != null)
                    {
                        // Hides tooltips and disables the cursor for the duration of the gesture;
                        // the release branch turns both on again.
                        m_oldShowTooltipValue = OmgMain.MatchTooltipFactory.ShowTooltips;
                        OmgMain.MatchTooltipFactory.ShowTooltips = false;
                    }
                    if (m_cursorManager != null)
                    {
                        m_oldCursorManagerValue = m_cursorManager.IsEnabled();
                        m_cursorManager.Disable();
                    }

                    // The pan target is half the world point under the finger center. For example,
                    // a center mapping to world (2, 1, z) gives (1, 0.5, z/2), and
                    // UpdateTranslation discards z.
                    m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(center.x, center.y, 0)) / 2;
                    m_lastCenter = center;
                }

                // Clearing the one-finger anchor makes the remaining finger re-anchor at its
                // current position when the other lifts, instead of jumping.
                m_lastInputPositions = null;
            }
            else if (InputsManager.Instance.InputScreen0.IsDown)
            {
                //there is only first input
                if (!m_lastInputPositions.HasValue)
                {
                    // First frame of single-finger contact records where it landed, so the pan
                    // starts with zero offset.
                    m_lastInputPositions = InputsManager.Instance.InputScreen0.Position;
                }
                Vector2 lastInputs = m_lastInputPositions.Value;  //posiiton at the start
                Vector2 lastCenter = m_lastCenter;                //center at the start

                //compute difference since last frame in inputs
                Vector2 diffInput = InputsManager.Instance.InputScreen0.Position - lastInputs;
                //apply it to center
                Vector2 newCenter = lastCenter + diffInput;
                //update new position of the camera
                m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(newCenter.x, newCenter.y, 0)) / 2;
            }
            else
            {
                //put back zoom                
                // Lifting every finger ends the pan, so the next touch anchors where it lands.
                m_lastInputPositions = null;
                // Runs once per release: turns tooltips and the cursor on and drops the pinch
                // baseline, so the next pinch records a fresh one.
                if(!m_comeBack)
                {
                    if( OmgMain.MatchTooltipFactory != null)
                    {
                        OmgMain.MatchTooltipFactory.ShowTooltips = true;
                    }
                    if (m_cursorManager != null)
                    {
                        m_cursorManager.Enable();
                    }

                    m_comeBack = true;
                    m_fingersDistance = null;
                }
                // The timer drops by deltaTime on every frame without a finger, so the snap-back
                // starts once 0.01 seconds have passed, whatever the frame rate.
                m_dontZoomBackTimer -= Time.deltaTime;

                // Once the timer is negative, each frame retargets the camera to the origin and
                // the widest zoom, and the eased updates carry it there.
                if (m_dontZoomBackTimer < 0)
                {
                    m_newDestination = new Vector3(0, 0, 0);
                    m_zoomDestination = ZoomMax;
                }
            }
        }

        /// <summary>
        /// Turns the change in finger spread into a new zoom target. Both touch points are
        /// projected onto m_plane, and a point whose ray misses the plane stays at the world
        /// origin.
        /// </summary>
        private void CheckZoomInput()
        {
            Vector3 firstInput = new Vector3();
            Vector3 secondInput = new Vector3();
            // compute position of the two fingers in world
            Ray ray = m_camera.ScreenPointToRay(new Vector3(InputsManager.Instance.InputScreen0.Position.x, InputsManager.Instance.InputScreen0.Position.y, 0));
            float distance;
            if (m_plane.Raycast(ray, out distance))
            {
                firstInput = ray.GetPoint(distance);
            }
            ray = m_camera.ScreenPointToRay(new Vector3(InputsManager.Instance.InputScreen1.Position.x, InputsManager.Instance.InputScreen1.Position.y, 0));
            if (m_plane.Raycast(ray, out distance))
            {
                secondInput = ray.GetPoint(distance);
            }

            //compute new distance between them
            float nextFingerDistance = Vector3.Distance(firstInput, secondInput);

            if (m_fingersDistance.HasValue)
            {
                // Changes of 0.025 world units or less are ignored as jitter, and a zero distance,
                // where both points are equal, never zooms.
                if (Mathf.Abs(m_fingersDistance.Value - nextFingerDistance) > 0.025f && nextFingerDistance > 0)
                {
                    float diff = m_fingersDistance.Value - nextFingerDistance;

                    //Add speed based on the distance
                    float add = diff * 15;

                    // Fingers moving together give a positive diff and a larger size, which zooms
                    // out. Example: baseline 2, now 1.5, diff 0.5, add 7.5; at 60 fps the target
                    // is the current size + 0.125, then clamped to [5, 7.68].
                    m_zoomDestination = m_camera.orthographicSize + add * Time.deltaTime;
                    if (m_zoomDestination.Value < ZoomMin)
                    {
                        m_zoomDestination = ZoomMin;
                    }
                    if (m_zoomDestination.Value > ZoomMax)
                    {
                        m_zoomDestination = ZoomMax;
                    }
                }
            }
            else
            {
                //register it on first frame
                m_fingersDistance = nextFingerDistance;
            }

        }

        //put this code in late update
        public void LateUpdate()
        {
            if (!Application.isMobilePlatform) { return; }

            if (m_camera == null)
            {
                m_camera = Camera.main;
                return;
            }
            // Zoom runs first and the clamp reads the size just set, so the allowed offset matches
            // this frame's zoom; clamping last overrides any overshoot from the translation.
            UpdateZoom();
            UpdateTranslation();
            ClampCamera();
        }

        //update camera zoom
        private void UpdateZoom()
        {
            if (m_camera == null) { return; }
            if (m_zoomDestination.HasValue)
            {
                // Speed grows by 12 per unit of remaining gap, held between 2 and 20. Example: a
                // gap of 1 gives 12, or 14.4 while coming back, so at 60 fps the step is 0.2 or
                // 0.24.
                float diffToDest = m_zoomDestination.Value - m_camera.orthographicSize;
                float speed = Mathf.Abs(diffToDest) * 12;
                speed = Mathf.Clamp(speed, 2f, ZoomSpeedMax);

                if (m_comeBack)
                {
                    speed *= 1.2f;
                }

                //check if moving need will overlap destination
                float moveWanted = speed * Time.deltaTime;
                // If the step would pass the target, the size snaps to it and the target is
                // cleared.
                if (Mathf.Abs(moveWanted) > Mathf.Abs(diffToDest))
                {
                    //let's go directly
                    m_camera.orthographicSize = m_zoomDestination.Value;
                    m_zoomDestination = null;
                }
                else
                {
                    m_camera.orthographicSize += Mathf.Sign(diffToDest) * moveWanted;
                }
            }
        }

        /// <summary>
        /// Eases x and y toward m_newDestination while keeping the camera's own z.
        /// </summary>
        private void UpdateTranslation()
        {
            //update only x and y, not z
            Vector3 dest = m_newDestination;
            dest.z = 0;
            Vector3 diff = dest - m_camera.transform.position;
            diff.z = 0;
            if (diff.magnitude > 0)
            {
                // Speed is at least 1, and the step is speed × deltaTime × 16. Example: at 60 fps,
                // distance 3 gives a step of 0.8, and distance 0.5 gives about 0.267 because speed
                // floors at 1.
                float distance = diff.magnitude;
                diff /= distance;

                //the speed is in function of the distance (and have a minimum speed)
                float speed = Mathf.Max(1, distance);

                //application speed
                float moveWanted = speed * Time.deltaTime * 16;
                if (m_comeBack)
                {
                    speed *= 10;
                }
                //check if moving need will overlap destination


                if (moveWanted > distance)
                {
                    //let's go directly
                    m_camera.transform.position = new Vector3(dest.x, dest.y, m_camera.transform.position.z);
                }
                else
                {
                    m_camera.transform.position += moveWanted * diff;
                }
            }
        }

        /// <summary>
        /// Limits |x| and |y| to a bound that shrinks linearly with zoom: 2.5 at size 5, 1.25 at
        /// about 6.34 and 0 at 7.68. At the widest zoom the camera therefore sits at the origin,
        /// and each axis is clamped separately, so the allowed region is a square.
        /// </summary>
        private void ClampCamera()
        {
            //compute lerp value
            float lerpValue = Mathf.InverseLerp(ZoomMin, ZoomMax, m_camera.orthographicSize);

            float maxSpeed = Mathf.Lerp(2.5f, 0, lerpValue);
            if (Mathf.Abs(m_camera.transform.position.y) > maxSpeed)
            {
                m_camera.transform.SetY(Mathf.Sign(m_camera.transform.position.y) * maxSpeed);
            }

            if (Mathf.Abs(m_camera.transform.position.x) > maxSpeed)
            {
                m_camera.transform.SetX(Mathf.Sign(m_camera.transform.position.x) * maxSpeed);
            }
        }
        #endregion
    }
}
