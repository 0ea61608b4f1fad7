/* Stand-in for the maker's native aligner Alignment.dll, which can't be had. Written from
 * the call in AlgorithmImpl.align (the fast method): align.h moves each image onto the first
 * exposure by its translation over iLevel pyramid levels and, where bOnlyShift is 0, by the
 * best of iRotateStepNum turns of fRotateStepValue degrees either way; the size stays. */
#include "align.h"

void alignOut(void **data, int *width, int *height, int isRaw, int num, int iRotateStepNum, float fRotateStepValue,
              int iLevel, int bOnlyShift, int bGradient, Progress prog)
{
    alignImages(data, *width, *height, isRaw ? 16 : 8, num, iLevel, bOnlyShift ? 0 : iRotateStepNum,
                fRotateStepValue, prog);
}
