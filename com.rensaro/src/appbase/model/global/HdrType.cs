namespace com.rensaro.appbase.model.global
{
    public class HdrType
    {
        /// <summary>
        /// Preview size chosen in the tone-mapping window.
        /// </summary>
        public enum PreviewSize { Small, Middle, Large }
    }
}
