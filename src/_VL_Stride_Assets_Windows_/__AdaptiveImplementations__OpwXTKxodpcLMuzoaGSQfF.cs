/*
 * Supplies default values by type for the adaptive nodes: a node compiled with this struct as its
 * type argument, such as Asset_P.Update, gets a default for each type it needs from one of these
 * CreateDefault overloads. Each overload hands the work to a CoreLib helper, and the struct
 * carries no state of its own.
 */
namespace _VL_Stride_Assets_Windows_
{
    /// <summary>
    /// Default values for the types the adaptive nodes of this document are used with: the URL string, and the
    /// assets loaded by URL, which are null until loaded.
    /// </summary>
    public partial struct __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF : _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<string>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<global::Stride.Rendering.Model>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<global::Stride.Graphics.Texture>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<global::Stride.Rendering.Material>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<global::Stride.Engine.Scene>
    {
        /// <summary>
        /// Strings take their default from CoreLib's String operations rather than from the generic
        /// helper used by the asset types.
        /// </summary>
        public void CreateDefault(out string Output_Out)
        {
            Output_Out = _CoreLibBasics_.Primitive.String._Operations_.CreateDefault();
        }
        public void CreateDefault(out global::Stride.Rendering.Model Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<global::Stride.Rendering.Model>(out Output_Out);
        }
        public void CreateDefault(out global::Stride.Graphics.Texture Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<global::Stride.Graphics.Texture>(out Output_Out);
        }
        public void CreateDefault(out global::Stride.Rendering.Material Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<global::Stride.Rendering.Material>(out Output_Out);
        }
        public void CreateDefault(out global::Stride.Engine.Scene Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<global::Stride.Engine.Scene>(out Output_Out);
        }
    }
}
