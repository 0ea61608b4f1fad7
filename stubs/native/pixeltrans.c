/* Stand-in for the maker's native pixeltrans.dll, which can't be had. Written from the
 * call in AuthManagerImpl.check: getLicense gives this machine's name. */
#include <string.h>
#include <unistd.h>

static char name[256];

char *getLicense(int *outLength)
{
    if (gethostname(name, sizeof(name) - 1) != 0)
        name[0] = 0;
    *outLength = (int)strlen(name);
    return name;
}
