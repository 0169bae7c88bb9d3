/*
 * Number selection presenter fed by view events: clear, next, auto pick, number picked and grand
 * number picked, with flags telling whether the grand picker or a straight pick play is active. It
 * also receives the main and grand views, tracks the current board index and title, reloads the
 * ticket and logs taps.
 */
using System.Collections.Generic;

namespace Presentation
{
    public interface INumberSelectionPresenter
    {
        void OnClearTapped();
        void OnClearGrandTapped();
        void OnNextTapped(bool onGrandPicker);
        void OnNumbersPicked(List<int> selectedNumbers);
        void OnNumberRemoved();
        void OnGrandNumberPicked(int grandNumber);
        void OnAutoPickTapped(bool onGrandPicker);
        void OnPickGameAutoPickTapped(bool isStraight);
        void RestoreGrandNumber();

        void SetNumberSelectionView(INumberSelectionView view);
        void SetGrandNumberSelectionView(INumberSelectionView view);

        void SetCurrentBoardIndex(int index);
        void SetupGrandNumberBoard();
        int GetCurrentBoardIndex();
        string GetBoardTitle();
        void ReloadTicket();

        void LogClearTapped();
        void LogAutoPickTapped();
    }
}
