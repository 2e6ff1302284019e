/*
 * A distinct flow-value type reusing SDValue's behaviour unchanged.
 */
namespace SDCEngine
{
  public class SDFlowValue:SDCEngine.SDValue
  {
    /// <summary>
    /// Implicitly runs SDValue's parameterless constructor; adds no setup.
    /// </summary>
    public SDFlowValue()
    { 

    }
  }
}
