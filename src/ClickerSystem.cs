using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class ClickerSystem : MonoBehaviour
{
    /// <summary>
    /// Static, so the score survives scene loads and is redrawn from here in Start of each scene.
    /// </summary>
    public static int score; //переменная отвечающая за количество очков
    public TMP_Text scoreText; // Отвечает за изменение текста
    public int clickValue; // Отвечает за значение на которое мы увеличиваем наш счет
    public int clickValue2;

    [Header("Upgrade Click")]
    public int upgradeCost; // стоимость первого улучшения
    public int upgradeCost2; // стоимость второго улучшения
    public int upgradeCost3; // стоимость третьего улучшения (переход на локацию)
    public int upgradeValue; // прирост после первого улучшения
    public int upgradeValue2; // прирост после второго улучшения
    public int upgradeValue3; // прирост после третьего улучшения
    public TMP_Text upgradeInfoText; // отвечает за текст первого улучшения
    public TMP_Text upgradeInfoText2; // отвечает за текст второго улучшения
    public TMP_Text upgradeInfoText3; // отвечает за текст третьего улучшения

    void Start()
    {
        scoreText.text = score + "$"; // текст который показывает наш счет
        upgradeInfoText.text = upgradeCost + " $ " + upgradeValue + "clicks"; // текст на кнопке первого улучшения
        upgradeInfoText2.text = upgradeCost2 + " $ " + upgradeValue2 + " clicks "; // текст на кнопке второго улучшения
    }

    public void Clicked() // Метод для клика по поицце(увеличивает количество очков)
    {
        score += clickValue; // на переменную score в которой лежат очки добавляем чать очков которая была выбрана
        scoreText.text = score + "$";
    }

    public void UpgradeClick() // Первое улучшение увеличивает прирост за клик на upgradeValue и удваивает цену
    {
     // At exactly the cost, the purchase goes through and the score drops to 0.
     if (score >= upgradeCost) {
        score = score - upgradeCost;
        clickValue = clickValue + upgradeValue;
        // The cost doubles per purchase: 10, then 20, then 40.
        upgradeCost = upgradeCost * 2;
        scoreText.text = score + "$";
        upgradeInfoText.text = upgradeCost + " $ " + upgradeValue + " clicks ";   
     } 
    }

    public void UpgradeClick2()// Второе улучшение увеличивает прирост за клик на upgradeValue2 и увеличивает цену в пять раз
    {
        if (score >= upgradeCost2) 
        {
            score = score - upgradeCost2;
            clickValue = clickValue + upgradeValue2;
            // The cost grows fivefold per purchase: 10, then 50, then 250.
            upgradeCost2 = upgradeCost2 * 5;
            scoreText.text = score + "$";
            upgradeInfoText2.text = upgradeCost2 + " $ " + upgradeValue2 + " clicks ";
        }
    }

    public void UpgradeClick3()// Третье улучшение - переход на следующую локацию
    {
        if (score >= upgradeCost3)
        {
            score = score - upgradeCost3;
            // Build index 2 must be the next location in the build settings.
            SceneManager.LoadScene(2);
        }
    }

}
