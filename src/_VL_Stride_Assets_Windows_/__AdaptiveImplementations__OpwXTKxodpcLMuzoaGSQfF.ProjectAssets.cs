namespace _VL_Stride_Assets_Windows_
{
    /// <summary>
    /// Default values for the types the project asset nodes add: the Is Loading flag, and the content of a project's
    /// assets, which is null until built.
    /// </summary>
    public partial struct __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF : _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<bool>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<object>
    {
        public void CreateDefault(out bool Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<bool>(out Output_Out);
        }
        public void CreateDefault(out object Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<object>(out Output_Out);
        }
    }
}
