/*
 * Shows one dot per page of a CPageView on the same GameObject and highlights the current page.
 * Start builds the dots and takes over the view's page callback, and every page change then
 * recolors them.
 */
using UnityEngine;

public class CPagingIndicator : MonoBehaviour
{
    #region プロパティ

    public GameObject _PageIndicatorPrefab;

    public Vector3 _BasePosition = new Vector3(0, 0, 0);

    public Vector3 _PositionDiff = new Vector3(1, 0, 0);

    private GameObject[] _IndicatorArray;

    private CPageView _PageView;
    private int miNumPage = 1;
    private int miCurPage = 1;

    public Color _ActiveColor = new Color(1, 1, 1, 1);
    public Color _InActiveColor = new Color(1, 1, 1, 0.5f);

    #endregion // プロパティ


    #region Unityイベント
    private void Start()
    {
        _PageView = GetComponent<CPageView>();
        if (_PageView != null)
        {
            Initialize();
        }
    }

    #endregion // Unityイベント

    #region メソッド
    private void Initialize()
    {
        // Assignment replaces any existing handler; Start runs after the view's OnEnable has
        // already reported page 1, so Initialize highlights page 1 itself below.
        _PageView._PagingCallBack = new CPageView.PagingCallBack(OnPageSelected);
        miNumPage = _PageView._NumPages;
        _IndicatorArray = new GameObject[miNumPage];

        Vector3 v = _BasePosition;

        if (miNumPage > 1)
        {
            // Centers the row on _BasePosition: 4 pages with step (1,0,0) place dots at x -1.5,
            // -0.5, 0.5 and 1.5.
            v -= (miNumPage / 2.0f - 0.5f) * _PositionDiff;
        }

        for (int iPage = 0; iPage < miNumPage; iPage++)
        {
            _IndicatorArray[iPage] = Instantiate(_PageIndicatorPrefab, _BasePosition, Quaternion.identity) as GameObject;
            _IndicatorArray[iPage].transform.parent = transform;
            _IndicatorArray[iPage].transform.localPosition = v;
            v += _PositionDiff;
        }
        OnPageSelected(1);
    }

    private void OnPageSelected(int pPageNumber)
    {
        // Stores a zero-based index; a number outside 1 to the dot count leaves every dot dimmed.
        miCurPage = pPageNumber - 1;

        for (int iPage = 0; iPage < _IndicatorArray.Length; iPage++)
        {
            _IndicatorArray[iPage].GetComponent<Renderer>().material.color = _InActiveColor;
        }

        if (miCurPage >= 0 && miCurPage < _IndicatorArray.Length)
        {
            _IndicatorArray[miCurPage].GetComponent<Renderer>().material.color = _ActiveColor;
        }
    }

    /**
     * 現在のページ数を画承する
     */
    public int GetCurrentPage()
    {
        // Zero-based, so page 1 returns 0.
        return miCurPage;
    }

    #endregion // メソッド

    private void Update()
    {
    }
}
