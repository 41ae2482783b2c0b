/* Stand-in for Windows' User32.dll, built into libUser32.so so that the window-drag
   handlers of SchedulerUI run under Mono. It moves nothing: there is no Windows
   message loop to hand WM_NCLBUTTONDOWN to. */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
