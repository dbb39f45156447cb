/*
 * Steps its ParticleSystem by hand each frame by real elapsed time, which Time.timeScale does not
 * affect.
 */
using UnityEngine;

public class ParticaleAnimator : MonoBehaviour
{
    private double lastTime;
    ParticleSystem particle;

    void Awake()
    {
        particle = GetComponent<ParticleSystem>();
    }
    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        float deltaTime = Time.realtimeSinceStartup - (float)lastTime;

        //需要手动推进粒子系统
        particle.Simulate(deltaTime, true, false);
        lastTime = Time.realtimeSinceStartup;
    }
}
