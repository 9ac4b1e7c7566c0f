/*
 * Fades the logo in from 0.2 alpha and then loads the Home scene. Each frame the Start coroutine
 * raises alpha by m_AlphaSpeed per second until it reaches 1. It then waits one second before
 * switching scenes. At a speed of 0.8 the fade takes one second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    [SerializeField] private Image m_Logo;
    [SerializeField] private float m_AlphaSpeed;
    // Start is called before the first frame update
    private IEnumerator Start()
    {
        float alpha = 0.2f;
        m_Logo.color = new Color(m_Logo.color.r, m_Logo.color.g, m_Logo.color.b, alpha);
        while (alpha < 1)
        {
            alpha += m_AlphaSpeed * Time.deltaTime;
            m_Logo.color = new Color(m_Logo.color.r, m_Logo.color.g, m_Logo.color.b, alpha);
            yield return null;
        }
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(Constant.HOME);
    }
}
