using System.Collections.Generic;
using com.imaging.appbase.model.param;
using com.rensaro.helper.model.param;

namespace com.rensaro.helper.manager
{
    /// <summary>
    /// The settings tried in the tone-mapping window, a history for each method with its own
    /// position. Current() is the entry at the position of the method last used.
    /// </summary>
    public class ParamManager
    {
        private readonly List<Params>[] histories = new List<Params>[3];
        private readonly int[] positions = new int[3];
        private TonemapParam.Methods method = TonemapParam.Methods.TREEMAP_GLOBAL;

        public ParamManager()
        {
            for (int i = 0; i < histories.Length; i++)
                histories[i] = new List<Params> { new Params { Method = (TonemapParam.Methods)i } };
        }

        public int ClassicNowIndex { get { return positions[(int)TonemapParam.Methods.PHOTOGRAPHIC]; } }
        public int GlobalNowIndex { get { return positions[(int)TonemapParam.Methods.TREEMAP_GLOBAL]; } }
        public int Tmo3NowIndex { get { return positions[(int)TonemapParam.Methods.DRAGO]; } }

        public Params Current()
        {
            return histories[(int)method][positions[(int)method]];
        }

        public int CurrentIndex()
        {
            return positions[(int)method];
        }

        public int Count()
        {
            return histories[(int)method].Count;
        }

        /// <summary>
        /// A copy to change; the stored entry stays as it is.
        /// </summary>
        public Params createParam(Params src)
        {
            return src.Clone();
        }

        /// <summary>
        /// Makes p the current entry of its method, dropping the entries after the position.
        /// </summary>
        public void addParam(Params p)
        {
            method = p.Method;
            List<Params> history = histories[(int)method];
            int i = positions[(int)method] + 1;
            history.RemoveRange(i, history.Count - i);
            history.Add(p);
            positions[(int)method] = history.Count - 1;
        }

        /// <summary>
        /// Makes m the method last used, at its own position.
        /// </summary>
        public void selectMethod(TonemapParam.Methods m)
        {
            method = m;
        }

        /// <summary>
        /// Steps m's position back; null when there is nothing earlier.
        /// </summary>
        public Params previousParam(TonemapParam.Methods m)
        {
            method = m;
            if (positions[(int)m] == 0)
                return null;
            positions[(int)m]--;
            return Current();
        }

        /// <summary>
        /// Steps m's position forward; null when there is nothing later.
        /// </summary>
        public Params nextParam(TonemapParam.Methods m)
        {
            method = m;
            if (positions[(int)m] >= histories[(int)m].Count - 1)
                return null;
            positions[(int)m]++;
            return Current();
        }
    }
}
