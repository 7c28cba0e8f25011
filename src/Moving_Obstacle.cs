/*
 * Moves the object backward at m_Speed through its CharacterController after startRun is called.
 * Every enable puts it back at its starting local position and stops it.
 */
using UnityEngine;

namespace LanbeVio
{
[SelectionBase]
public class Moving_Obstacle : MonoBehaviour
{
    public float m_Speed = 30.0f;

    private CharacterController m_Controller;
    private Vector3 m_v3StartPosition;
    private bool m_bRun = false;

    void Awake()
    {
        m_Controller = GetComponent<CharacterController>();
        // Captured in Awake, so the OnEnable reset always has a position to return to.
        m_v3StartPosition = transform.localPosition;
    }

    void OnEnable()
    {
        init();
    }

    void OnDisable()
    {
        m_bRun = false;
    }

    private void init()
    {
        m_bRun = false;
        transform.localPosition = m_v3StartPosition;
    }

    public void startRun()
    {
        m_bRun = true;
    }

    void Update()
    {
        if(m_bRun)
        {
            var moveDirection = Vector3.back * m_Speed;
            // SimpleMove takes a velocity in units per second and adds gravity, so the object can
            // also fall.
            m_Controller.SimpleMove(moveDirection);
        }

    }

}
}
