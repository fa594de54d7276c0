/*
 * Stand-in for WinSparkle, the native update checker GeoDepl calls through NativeMethods
 * (DllImport "WinSparkle.dll"; Mono loads this as libWinSparkle.so). The real library fetches
 * an appcast from an update server and offers new versions; here there is no update server:
 * the calls keep the appcast address and the started state, and the checks just return.
 */
#include <stdlib.h>
#include <string.h>

static char *appcast_url = NULL;
static int started = 0;

void win_sparkle_set_appcast_url(const char *url)
{
    free(appcast_url);
    appcast_url = url ? strdup(url) : NULL;
}

void win_sparkle_init(void)
{
    started = 1;
}

void win_sparkle_cleanup(void)
{
    started = 0;
}

void win_sparkle_check_update_with_ui(void)
{
}

void win_sparkle_check_update_without_ui(void)
{
}
