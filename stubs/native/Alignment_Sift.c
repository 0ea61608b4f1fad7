/* Stand-in for the maker's native aligner Alignment_Sift.dll, which can't be had. Written
 * from the call in AlgorithmImpl.align (the slow method): the same alignment as Alignment.c,
 * through align.h, without progress. */
#include "align.h"

void align(void **data, int *width, int *height, int isRaw, int num, int iRotateStepNum, float fRotateStepValue,
           int iLevel, int bOnlyShift, int bGradient)
{
    alignImages(data, *width, *height, isRaw ? 16 : 8, num, iLevel, bOnlyShift ? 0 : iRotateStepNum,
                fRotateStepValue, NULL);
}
