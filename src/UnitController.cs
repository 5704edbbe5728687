/*
 * Moves a card each frame toward primaryPosition while needMove is true, slowing it down inside
 * StopStart of the target. On arrival it snaps the card into place, resets Speed and tells
 * NewCreateCardPrefab what happens next by setting a static field chosen by WhoMove. Callers set
 * primaryPosition, WhoMove (and TableMoveWhere for case 6), then needMove. Setting onePlay asks
 * for one sound cue once the card is within 5 units.
 */
using UnityEngine;


public enum Languages
{
    en,
    ru
}

// Перемещение карт
public class UnitController : MonoBehaviour {

    public Vector3 endPoint; // Конечная позиция 
    public float Speed = 20.0f; // Начальная скорость движения
    public float StopStart = 3.0f; // Начальная точка остановки
    public int WhoMove = 5; // после того как карта доехала она выполняет действие[0-переход хода ; 1-перемещение в 1 слоты ; 2- перемещение во 2 слоты]
    public int TableMoveWhere=10; //если 6 то при достижении точки движение будет в TableMoveWhere
    public bool needMove;// Нужно ли двигаться
    public Vector3 primaryPosition;// куда двигать карту
    public bool onePlay;
    



    void Start () {

    }


    void Update () {
        if (needMove == true)
        {
            Move();
        }
       
	}

    // Метод перемещения
    void Move()
    {
       // Считаем растояние до цели 
        float distanceB = (this.transform.position - primaryPosition).magnitude;
        // With Speed 20 and StopStart 3, the card moves at 20 units/s beyond distance 3; at
        // distance 1.5 it moves at Lerp(2, 20, 0.5) = 11 units/s.
        this.transform.position = Vector3.MoveTowards(this.transform.position, primaryPosition, distanceB > StopStart ? Speed * Time.deltaTime : Mathf.Lerp(Speed * 0.1f, Speed, distanceB / StopStart) * Time.deltaTime);
        if (distanceB>5)
        {

        }
        else
        {
            if (onePlay == true)
            {
                   NewCreateCardPrefab.audioPlay = true;
                onePlay =false;
            }
        }
               // если до цели менее 0.01 , то 
               if (Mathf.Abs(this.transform.position.x- primaryPosition.x) < 0.01f)
        {
            // Arrival checks only x and y, but the snap below also overwrites z.
            if (Mathf.Abs(this.transform.position.y - primaryPosition.y) < 0.01f)
            {
                this.transform.position = primaryPosition;
                // Any speed a caller set before the move applies only to that one move.
                Speed = 20.0f;
                needMove = false;
                switch (WhoMove)
                {
                    case 0:
                        NewCreateCardPrefab.moveYouBool = true;
                        break;
                    case 1:
                        NewCreateCardPrefab.move1Bool = true;
                        break;
                    case 2:
                        NewCreateCardPrefab.move2Bool = true;
                        break;
                    case 3:
                        NewCreateCardPrefab.move3Bool = true;
                        break;
                    case 5:
                 // Case 5 is the default WhoMove and only turns the card's collider back on.
                 GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 6:
                        // Only values up to 9 are passed on, so the default of 10 leaves moveTable
                        // unchanged.
                        if (TableMoveWhere <= 9)
                        {
                            NewCreateCardPrefab.moveTable = TableMoveWhere;
                        }
                        break;
                    default:
                        break;
                }
               
                

            }
        }
    }


 
}
