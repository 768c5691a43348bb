/* Stand-in for audioconverter_dll_lockbox_x64.dll, the licence check. It always refuses: no e-mail and
   licence code is ever accepted (100 would mean valid). */

int LockBoxRSA(const char *email, const char *code, int type)
{
    (void)email; (void)code; (void)type;
    return 0;
}
