namespace _VL_Stride_Windows_
{
    /// <summary>
    /// Default value for float used by adaptive nodes of this document.
    /// </summary>
    public struct __AdaptiveImplementations__Qi7h0S2HFoXQSgcrQLzJIk : _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<float>
    {
        public void CreateDefault(out float Output_Out)
        {
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<float>(out Output_Out);
        }
    }
}
