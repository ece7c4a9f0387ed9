/* Stand-in for Windows' user32.dll (Mono loads it as libuser32.so beside the program).
   Only SetProcessDPIAware, which frmMain and frmCaution call: there is nothing to change
   under X11, so it reports success as Windows does. */
int SetProcessDPIAware(void)
{
    return 1;
}
