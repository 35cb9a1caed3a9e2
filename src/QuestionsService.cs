/*
 * ReadData must run before GetRandomQuestion, because it loads the Questions JSON resource into
 * the list that GetRandomQuestion picks from.
 */
using UnityEngine;

public static class QuestionsService
{
    private static QuestionList QuestionList { get; set; }

    public static void ReadData()
    {
        TextAsset jsonResource = Resources.Load("Questions") as TextAsset;
        QuestionList = JsonUtility.FromJson<QuestionList>(jsonResource.text);
    }

    public static Question GetRandomQuestion()
    {
        // The integer Range excludes its maximum, so the index runs from 0 to Count-1.
        int random = UnityEngine.Random.Range(0, QuestionList.Questions.Count);

        return QuestionList.Questions[random];
    }
}
