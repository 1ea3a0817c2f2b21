namespace Common.Helper.Json
{
}
