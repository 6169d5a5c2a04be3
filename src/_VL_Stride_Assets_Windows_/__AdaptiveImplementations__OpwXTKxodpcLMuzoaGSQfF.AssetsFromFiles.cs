namespace _VL_Stride_Assets_Windows_
{
    /// <summary>Default values for the types the asset-file nodes add: a skeleton is null until loaded.</summary>
    public partial struct __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF : _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<global::Stride.Rendering.Skeleton>
    {
        public void CreateDefault(out global::Stride.Rendering.Skeleton Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<global::Stride.Rendering.Skeleton>(out Output_Out);
        }
    }
}
