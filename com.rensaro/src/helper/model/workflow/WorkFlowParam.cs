namespace com.rensaro.helper.model.workflow
{
    /// <summary>
    /// Settings of the tone-mapping window's work flow; it carries none of its own yet.
    /// </summary>
    public class WorkFlowParam
    {
    }
}
