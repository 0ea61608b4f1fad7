/*
 * Hands out one PostWorkFlow, made along with the manager, as the same object on every call.
 */
using com.rensaro.helper.model.workflow;

namespace com.rensaro.helper.manager
{
    public class WorkFlowManager
    {
        private readonly PostWorkFlow postWorkFlow = new PostWorkFlow();

        public PostWorkFlow getPostWorkFlow()
        {
            return postWorkFlow;
        }
    }
}
