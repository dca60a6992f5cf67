namespace EltaVik.BrisaVel
{
    /// <summary>
    /// Raised when the viewer shows a section: sectionType 1 for an inline, 2 for a crossline.
    /// </summary>
    public delegate void ShowSectionEventHandler(int sectionType, int lineNum);
}
