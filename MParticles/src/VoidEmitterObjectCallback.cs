/*
 * Delegate type for callbacks that receive an emitter and an arbitrary object.
 */
namespace MParticles
{
    public delegate void VoidEmitterObjectCallback(AbstractEmitter emitter, object pObject);
}
