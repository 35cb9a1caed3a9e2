/// <summary>
/// Fields shaped for JSON deserialization: a list of questions, each holding its text.
/// </summary>
[Serializable]
public class QuestionList
{
    public List<Question> Questions;
}

[Serializable]
public class Question
{
    public string Text;
}
