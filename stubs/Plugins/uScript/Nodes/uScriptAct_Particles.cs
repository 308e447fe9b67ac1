// Stands in for uScript's Particles node: starts or stops the ParticleSystem of each target, clearing its particles if asked.
using UnityEngine;

public class uScriptAct_Particles : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void StartEmitting(GameObject[] Target, bool ClearParticles)
    {
        foreach (ParticleSystem particles in Systems(Target))
        {
            if (ClearParticles)
            {
                particles.Clear();
            }
            particles.Play();
        }
    }

    public void StopEmitting(GameObject[] Target, bool ClearParticles)
    {
        foreach (ParticleSystem particles in Systems(Target))
        {
            particles.Stop();
            if (ClearParticles)
            {
                particles.Clear();
            }
        }
    }

    private static System.Collections.Generic.IEnumerable<ParticleSystem> Systems(GameObject[] targets)
    {
        foreach (GameObject go in targets)
        {
            ParticleSystem particles = go != null ? go.GetComponent<ParticleSystem>() : null;
            if (particles != null)
            {
                yield return particles;
            }
        }
    }
}
