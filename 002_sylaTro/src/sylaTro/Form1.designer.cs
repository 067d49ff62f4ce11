namespace sylaTro
{
    partial class Form1
    {
    }
}
