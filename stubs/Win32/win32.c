/* Stand-in for the two Windows DLL calls the editor makes (dwmapi.dll DwmEnableComposition and
   User32.dll SendMessage), so that they run under Mono on Linux; mapped by src/App.config. */
#include <stdint.h>

int DwmEnableComposition(int enable)
{
    (void)enable;
    return 0;
}

int SendMessage(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    (void)window; (void)message; (void)wParam; (void)lParam;
    return 0;
}
