/**
 * A plain stand-in for SFML.Net's SFML.Graphics, which no registry here serves.
 * It holds only what MParticles.Renderers.SFML calls; a window, a texture or a shader is not rebuilt.
 * In real use SFML.Net's own assembly takes its place.
 */
namespace SFML.Graphics
{
    /**
     * Something that draws itself onto a render target
     */
    public interface Drawable
    {
        void Draw(RenderTarget target, RenderStates states);
    }

    /**
     * Something that drawables are drawn onto, such as a window
     */
    public interface RenderTarget
    {
        void Draw(Drawable drawable, RenderStates states);
    }

    /**
     * The states a drawable is drawn with
     */
    public struct RenderStates
    {
        public static readonly RenderStates Default = new RenderStates(BlendMode.Alpha);

        /// <summary>
        /// Holds only a blend mode here, while SFML.Net's RenderStates also carries a transform,
        /// texture and shader.
        /// </summary>
        public BlendMode BlendMode;

        public RenderStates(BlendMode blendMode)
        {
            BlendMode = blendMode;
        }
    }

    /**
     * How the drawn pixels are blended with the pixels of the target
     */
    public struct BlendMode
    {
        public static readonly BlendMode Alpha = new BlendMode("Alpha");
        public static readonly BlendMode Add = new BlendMode("Add");
        public static readonly BlendMode Multiply = new BlendMode("Multiply");
        public static readonly BlendMode None = new BlendMode("None");

        private readonly string _name;

        private BlendMode(string name)
        {
            _name = name;
        }

        public static bool operator ==(BlendMode left, BlendMode right)
        {
            return left._name == right._name;
        }

        public static bool operator !=(BlendMode left, BlendMode right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is BlendMode && this == (BlendMode)obj;
        }

        public override int GetHashCode()
        {
            return _name == null ? 0 : _name.GetHashCode();
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
