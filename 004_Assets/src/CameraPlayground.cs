/*
 * Runs touch camera control on mobile platforms only: pinch zoom, one-finger panning and an
 * automatic return to a default view. Initialize must run first, since it sets the UI camera and
 * the screen-dependent zoom limit. ManualUpdate reads input and only sets targets
 * (m_newDestination, m_zoomDestination), while LateUpdate eases the camera toward them, clamps
 * panning by zoom level and copies the result to the UI camera. Release of all fingers starts a
 * short timer, after which the targets reset to m_defaultDestination and ZoomMax.
 */
using UnityEngine;

public class CameraPlayground
{
	private const float ZoomMin = 5f;
	private float ZoomMax = 7.68f;

	private const float ZoomSpeedMax = 20f;

	/// <summary>
	/// With normal (0,0,1) and distance -10, touch rays are projected onto the plane z = 10.
	/// </summary>
	private Plane m_plane = new Plane(new Vector3(0, 0, 1), -10.0f);

	private float? m_zoomDestination;

	private float? m_fingersDistance;

	private Vector3 m_destination;

	private Vector3 m_newDestination;

	private float m_dontZoomBackTimer;

	private bool m_comeBack;

	private Camera m_camera;

	private Camera m_cameraUI;

	private Vector2? m_lastInputPositions;

	private Vector2 m_lastCenter;

	private Vector3 m_defaultDestination;

	private bool m_isZoomin;

	public void ForceZoom(float zoom)
	{
		m_camera.orthographicSize = zoom;
		m_zoomDestination = zoom;
	}

	public void SetDestination(Vector3 position)
	{
		m_destination = position;
	}

	public void SetPosition(Vector3 position)
	{
		m_destination = position;
		m_camera.transform.position = m_destination;
	}

	public void SetZoomDestination(float zoom)
	{
		m_zoomDestination = zoom;
	}

    internal void Initialize(Camera camera, Camera cameraUI)
    {
		m_camera = camera;
		m_cameraUI = cameraUI;
        if (PlayerPreferences.UseMobileUI)
        {
            // Ratios under 1.35 (4:3 is about 1.33) get a larger zoom limit; wider screens such as
            // 16:9 get 6.1 and shift both cameras up 0.7, otherwise m_defaultDestination stays at
            // zero.
            if ((float)Screen.width / (float)Screen.height < 1.35f)
            {
                if (PlayerPreferences.IsPhone())
                {
                    ZoomMax = 6.9f;
                }
                else
                {
                    ZoomMax = 7.5f;
                }
            }
            else
            {
                ZoomMax = 6.1f;
                m_defaultDestination = new Vector3(0, 0.7f, m_camera.transform.localPosition.z);
                m_camera.transform.localPosition = m_defaultDestination;
                m_cameraUI.transform.localPosition = m_defaultDestination;
            }
        }
    }

    public void ManualUpdate()
	{
        if (!Application.isMobilePlatform)
        {
            return;
        }
        // When the camera is missing it is fetched from Camera.main and input is skipped for that
        // frame.
        if (m_camera == null)
        {
            m_camera = Camera.main;
            return;
        }

        UpdateCameraInput();
    }

	private void UpdateCameraInput()
	{
        if ((InputsManager.Instance.InputScreen0.IsDown && InputsManager.Instance.InputScreen1.IsDown) && !OmgMain.FrontGameUI.PlayerHandView.AnyCardInteraction)
		{
			m_comeBack = false;
			// Reset every pinch frame so the return to default waits until the fingers have been
			// up briefly.
			m_dontZoomBackTimer = 0.01f;
			CheckZoomInput();
			Vector2 fingersCenter = (InputsManager.Instance.InputScreen1.Position + InputsManager.Instance.InputScreen0.Position) / 2;
            if (InputsManager.Instance.InputScreen0.OnDown || InputsManager.Instance.InputScreen1.OnDown)
			{
				if (OmgMain.MatchTooltipFactory != null)
				{
					OmgMain.MatchTooltipFactory.ShowTooltips = false;
				}

				if (CursorManager.HasInstance)
				{
					CursorManager.Instance.Disable();
				}
				// Taken only on the frame a finger lands; m_lastCenter becomes the screen anchor
				// for later one-finger panning.
				m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(fingersCenter.x, fingersCenter.y, 0)) / 2;
				m_lastCenter = fingersCenter;
			}
            // Cleared so a following one-finger drag re-anchors on its own first position instead
            // of a stale one.
            m_lastInputPositions = null;
		}
        else if (InputsManager.Instance.InputScreen0.IsDown)
		{
			if (!m_lastInputPositions.HasValue)
			{
                m_lastInputPositions = InputsManager.Instance.InputScreen0.Position;
			}
			Vector2 dragStartPosition = m_lastInputPositions.Value;
			// The pan moves from the last pinch center by the finger's screen delta since the drag
			// began; before any pinch that center is the zero vector.
			Vector2 panPosition = m_lastCenter + (InputsManager.Instance.InputScreen0.Position - dragStartPosition);
			m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(panPosition.x, panPosition.y, 0)) / 2;
		}
		else
		{
			// The block below runs once per release. The timer then drops by deltaTime every frame,
			// so the return to the default view and ZoomMax starts once 0.01 seconds have passed.
			if (!m_comeBack)
			{
				if (OmgMain.MatchTooltipFactory != null)
				{
					OmgMain.MatchTooltipFactory.ShowTooltips = true;
				}
				if (CursorManager.HasInstance)
				{
					CursorManager.Instance.Enable();
				}
				m_comeBack = true;
				m_fingersDistance = null;
			}
			m_lastInputPositions = null;
			m_dontZoomBackTimer -= Time.deltaTime;
			if (m_dontZoomBackTimer < 0f)
			{
				m_newDestination = m_defaultDestination;
				m_zoomDestination = ZoomMax;
			}
		}
	}

	private void CheckZoomInput()
	{
        // On teste seulement l'écart entre les deux doigts pour définir le zoom souhaité
        Vector3 worldPoint0 = new Vector3();
        Vector3 worldPoint1 = new Vector3();

		Ray ray0 = m_camera.ScreenPointToRay(new Vector3(InputsManager.Instance.InputScreen0.Position.x, InputsManager.Instance.InputScreen0.Position.y,0));
		float hitDistance;
		// When a ray misses the plane, that point stays at the zero vector.
		if (m_plane.Raycast(ray0, out hitDistance))
		{
			worldPoint0 = ray0.GetPoint(hitDistance);
		}
		Ray ray1 = m_camera.ScreenPointToRay(new Vector3(InputsManager.Instance.InputScreen1.Position.x, InputsManager.Instance.InputScreen1.Position.y,0));
		if (m_plane.Raycast(ray1, out hitDistance))
		{
			worldPoint1 = ray1.GetPoint(hitDistance);
		}
		var dist = Vector3.Distance(worldPoint0, worldPoint1);
        // The first pinch frame only records the baseline gap, which is kept until release clears
        // it, so later frames compare against the gap at pinch start.
        if (m_fingersDistance.HasValue)
		{
			if (Mathf.Abs(m_fingersDistance.Value - dist) > 0.025f && dist > 0)
			{
				var gapDecrease = m_fingersDistance.Value - dist;
				// For example, a baseline of 2 and a current gap of 1.5 give 7.5 size units per
				// second, growing orthographicSize (zooming out) for as long as the gap stays
				// smaller; the 0.025 margin ignores tiny jitter.
				var zoomRate = gapDecrease * 15f;
				m_zoomDestination = m_camera.orthographicSize + zoomRate * Time.deltaTime;
				if (m_zoomDestination < ZoomMin)
				{
					m_zoomDestination = ZoomMin;
				}
				if (m_zoomDestination > ZoomMax)
				{
					m_zoomDestination = ZoomMax;
				}
			}
		}
		else
		{
            m_fingersDistance = dist;
		}
	}

	public void LateUpdate()
	{
		if (!Application.isMobilePlatform)
		{
			return;
		}
		if (m_camera == null)
		{
			m_camera = Camera.main;
			return;
		}

		// Zoom runs before clamping because the allowed pan range depends on the new orthographic
		// size.
		UpdateZoom();
		UpdateTranslation();
		ClampCamera();

		m_cameraUI.transform.position = m_camera.transform.position;
	}

	private void UpdateZoom()
	{
		if (m_camera == null)
		{
			return;
		}

		if (m_zoomDestination.HasValue) 
		{
			var remainingZoom = m_zoomDestination.Value - m_camera.orthographicSize;
			// Speed is proportional to the remaining gap, bounded to 2 to 20; a gap of 0.5 gives 6
			// units per second.
			var speed = Mathf.Abs(remainingZoom) * 12f;
			speed = Mathf.Clamp(speed, 2f, ZoomSpeedMax);
			if (m_comeBack)
			{
				speed *= 1.2f;
			}
			var zoomSpeed = speed * Time.deltaTime;
			// When the step would overshoot, the size snaps to the target and the target is
			// cleared, which stops further zoom updates.
			if (Mathf.Abs(zoomSpeed) > Mathf.Abs(remainingZoom))
			{
				m_camera.orthographicSize = m_zoomDestination.Value;
				m_zoomDestination = null;
			}
			else
			{
				m_camera.orthographicSize += Mathf.Sign(remainingZoom) * zoomSpeed;
			}

			m_cameraUI.orthographicSize = m_camera.orthographicSize;
		}
	}

	private void UpdateTranslation()
	{
		var destination = m_newDestination;
		destination.z = 0;
		var distanceToDestination = destination - m_camera.transform.position;
		distanceToDestination.z = 0;

		if (distanceToDestination.magnitude > 0f)
		{
			var distance = distanceToDestination.magnitude;
			distanceToDestination /= distance;
			// Speed grows with distance but never drops below 1, so small gaps still close
			// quickly; moves that would overshoot snap to the target and keep the camera's z.
			var speed = Mathf.Max(1f, distance);
			var move = speed * Time.deltaTime * 16f;
			if (m_comeBack)
			{
				speed *= 10;
			}
			if (move > distance)
			{
				m_camera.transform.position = new Vector3(destination.x, destination.y, m_camera.transform.position.z);
			}
			else
			{
				m_camera.transform.position += move * distanceToDestination;
			}
		}
	}

	private void ClampCamera()
	{
		var normalizedZoomDistance = Mathf.InverseLerp(ZoomMin, ZoomMax, m_camera.orthographicSize);
		// Allowed offset from the default view shrinks from 2 at ZoomMin to 0 at ZoomMax; halfway
		// between the two limits it is 1, and fully zoomed out the camera sits on the default
		// position.
		var maxClampValue = Mathf.Lerp(2f, 0f, normalizedZoomDistance);

		if (Mathf.Abs(m_camera.transform.localPosition.y - m_defaultDestination.y) > maxClampValue)
		{
			m_camera.transform.SetYLocal(m_defaultDestination.y + Mathf.Sign(m_camera.transform.localPosition.y - m_defaultDestination.y) * maxClampValue);
		}

		if (Mathf.Abs(m_camera.transform.localPosition.x - m_defaultDestination.x) > maxClampValue)
		{
			m_camera.transform.SetXLocal(m_defaultDestination.x + Mathf.Sign(m_camera.transform.localPosition.x) * maxClampValue);
		}
	}
}
